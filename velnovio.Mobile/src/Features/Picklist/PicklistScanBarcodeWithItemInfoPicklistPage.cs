/*
 * Barcode-and-item-info scanning page of the picklist flow, reusing the shared base page with the
 * picklist title.
 */
using velnovio.Mobile.Features.Common.Picklist;
using velnovio.MobileShared.Resources;

namespace velnovio.Mobile.Features.Picklist
{
    public class PicklistScanBarcodeWithItemInfoPicklistPage : ScanBarcodeWithItemInfoPicklistBasePage
    {
        public PicklistScanBarcodeWithItemInfoPicklistPage() : base()
        {
            this.Title = VelnovioMobileResource.Picklist;
        }
    }
}
