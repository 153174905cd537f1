/*
 * Take-from-stock quantity and barcode page; app settings pass to the shared base page, and only
 * the title is set here.
 */
using velnovio.MobileShared.Interfaces;
using velnovio.Mobile.Features.Common.BasicStockOperations;
using velnovio.MobileShared.Resources;

namespace velnovio.Mobile.Features.TakeFromStock
{
    public class TakeFromStockEnterQtyAndBarcodePage : EnterQtyAndBarcodeBasePage
    {
        public TakeFromStockEnterQtyAndBarcodePage(IAppSettings appSettings)
            : base(appSettings)
        {
            Title = VelnovioMobileResource.TakeFromStock;
        }
    }
}
