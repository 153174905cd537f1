/*
 * Movement type page for taking from stock that reuses StockMovementTypesPage and only sets the
 * take-from-stock title.
 */
using velnovio.Mobile.Features.Common.BasicStockOperations;
using velnovio.MobileShared.Resources;

namespace velnovio.Mobile.Features.TakeFromStock
{
    public class TakeFromStockMovementTypesPage : StockMovementTypesPage
    {
        public TakeFromStockMovementTypesPage()
        {
            Title = VelnovioMobileResource.TakeFromStock;
        }
    }
}
