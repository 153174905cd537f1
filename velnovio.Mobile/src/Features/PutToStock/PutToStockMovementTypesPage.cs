/*
 * Put-to-stock variant of the shared stock movement types page; it only sets the page title to the
 * put-to-stock text.
 */
using velnovio.Mobile.Features.Common.BasicStockOperations;
using velnovio.MobileShared.Resources;

namespace velnovio.Mobile.Features.PutToStock
{
    public class PutToStockMovementTypesPage : StockMovementTypesPage
    {
        public PutToStockMovementTypesPage()
            : base()
        {
            Title = VelnovioMobileResource.PutToStock;
        }
    }
}
