/*
 * Moves take-from-stock from batch data entry on to the quantity and item-or-bin step; the shared
 * base view model handles the rest.
 */
using velnovio.Mobile.Features.Common.BasicStockOperations;
using velnovio.Mobile.Interfaces.Core.Services;
using System.Threading.Tasks;
using velnovio.MobileShared.Services.VelnovioSettings;
using System;

namespace velnovio.Mobile.Features.TakeFromStock
{
    /// <summary>
    /// Batch data step of take-from-stock, used when no serial number is needed.
    /// </summary>
    public class TakeFromStockEnterBatchManagementDataViewModel : EnterBatchManagementDataViewModelBase
    {
        public TakeFromStockEnterBatchManagementDataViewModel(
            ICoreMobileServicesFactory coreFactory,
            Lazy<IVelnovioSettingsService> settingsService) : base(coreFactory, settingsService)
        {
        }

        protected override async Task PushNextStep()
        {
            await CoreMethods.PushPageModel<TakeFromStockEnterQtyAndItemOrBinViewModel>(ProcessModel);
            // This step is removed after the push, so going back from the next page skips batch
            // entry.
            CoreMethods.RemoveFromNavigation<TakeFromStockEnterBatchManagementDataViewModel>();
        }
    }
}
