/*
 * View model for the scanned-items page of a basic stock operation. It ties the shared
 * scanned-items behaviour to BasicStockOperationProcessModel and adds nothing of its own.
 */
using velnovio.Mobile.Core.Mvvm;
using velnovio.Mobile.Interfaces.Core.Services;

namespace velnovio.Mobile.Features.Common.BasicStockOperations
{
    public class BasicStockOperationScannedItemsViewModel : ScannedItemsViewModelBase<BasicStockOperationProcessModel>
    {
        public BasicStockOperationScannedItemsViewModel(ICoreMobileServicesFactory coreFactory) : base(coreFactory)
        {
        }
    }
}
