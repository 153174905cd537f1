/*
 * Relocate scanned items view model; it binds the shared scanned items base to
 * RelocateProcessModel and adds no behaviour of its own.
 */
using velnovio.Mobile.Core.Mvvm;
using velnovio.Mobile.Interfaces.Core.Services;

namespace velnovio.Mobile.Features.Relocate
{
    public class RelocateScannedItemsViewModel : ScannedItemsViewModelBase<RelocateProcessModel>
    {
        public RelocateScannedItemsViewModel(ICoreMobileServicesFactory coreFactory) : base(coreFactory)
        {
        }
    }
}
