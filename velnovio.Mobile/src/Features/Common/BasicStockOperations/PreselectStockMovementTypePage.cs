/*
 * A page that reuses the stock movement type list and only replaces its title with the preselect
 * title.
 */
using velnovio.Mobile.Core;
using velnovio.Mobile.Core.Mvvm;
using velnovio.Mobile.Interfaces.Core.Services;
using velnovio.MobileShared.Models.Common;
using velnovio.MobileShared.Resources;


namespace velnovio.Mobile.Features.Common.BasicStockOperations
{
    public class PreselectStockMovementTypePage : StockMovementTypesPage
    {
        public PreselectStockMovementTypePage()
        {
            Title = VelnovioMobileResource.PreselectStockMovementType_Title;
        }
    }
}
