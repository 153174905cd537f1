/*
 * Pick-to-box version of the shared transport-bin scan page; it only sets the page title.
 */
using velnovio.Mobile.Features.Common.Picklist;
using velnovio.MobileShared.Resources;

namespace velnovio.Mobile.Features.PickToBox
{
    public class PickToBoxScanInTransportBinPage : ScanInTransportBinsPage
    {
        public PickToBoxScanInTransportBinPage()
        {
            Title = VelnovioMobileResource.PickToBox_Title;
        }
    }
}
