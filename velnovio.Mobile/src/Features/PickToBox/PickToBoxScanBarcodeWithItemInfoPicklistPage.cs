/*
 * Gives the shared scan-barcode-with-item-info picklist page the pick-to-box title; everything
 * else is inherited from that base page.
 */
namespace velnovio.Mobile.Features.PickToBox
{
    using velnovio.Mobile.Features.Common.Picklist;
    using velnovio.MobileShared.Resources;

    public class PickToBoxScanBarcodeWithItemInfoPicklistPage : ScanBarcodeWithItemInfoPicklistBasePage
    {
        #region Constructor

        public PickToBoxScanBarcodeWithItemInfoPicklistPage()
        {
            Title = VelnovioMobileResource.PickToBox_Title;
        }

        #endregion
    }
}
