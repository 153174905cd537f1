/*
 * Transport bin scanning page of the picklist flow: the shared base page with the picklist title.
 */
using velnovio.Mobile.Features.Common.Picklist;
using velnovio.MobileShared.Resources;

namespace velnovio.Mobile.Features.Picklist
{
    class PicklistScanInTransportBinsPage : ScanInTransportBinsPage
    {
        public PicklistScanInTransportBinsPage() : base()
        {
            this.Title = VelnovioMobileResource.Picklist;
        }
    }
}
