/*
 * View model for the scanned items page, bound to the bin inventory process model; all of its
 * behavior comes from its base class.
 */
using velnovio.Mobile.Core;
using velnovio.Mobile.Core.Mvvm;
using velnovio.Mobile.Interfaces.Core.Services;

namespace velnovio.Mobile.Features.BinInventory {
    public class BinInventoryScannedItemsViewModel : ScannedItemsViewModelBase<BinInventoryProcessModel> {
        public BinInventoryScannedItemsViewModel(ICoreMobileServicesFactory coreFactory) : base(coreFactory) { }
    }
}
