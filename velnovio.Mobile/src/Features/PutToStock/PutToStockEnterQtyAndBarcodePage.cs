/*
 * Put-to-stock page for entering quantity and barcode; app settings go to the shared base page and
 * the title is set to the put-to-stock text.
 */
using velnovio.Mobile.Features.Common.BasicStockOperations;
using velnovio.MobileShared.Interfaces;
using velnovio.MobileShared.Resources;

namespace velnovio.Mobile.Features.PutToStock
{
    public class PutToStockEnterQtyAndBarcodePage : EnterQtyAndBarcodeBasePage
    {
        public PutToStockEnterQtyAndBarcodePage(IAppSettings appSettings)
            : base(appSettings)
        {
            Title = VelnovioMobileResource.PutToStock;
        }
    }
}
