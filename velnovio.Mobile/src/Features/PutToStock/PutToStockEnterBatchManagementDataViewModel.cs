/*
 * Put-to-stock batch data step that keeps the shared base validation and only decides where to go
 * next. It moves to the quantity and item-or-bin step, with this page taken out of the navigation
 * stack.
 */
using velnovio.Mobile.Features.Common.BasicStockOperations;
using velnovio.Mobile.Interfaces.Core.Services;
using velnovio.MobileShared.Core;
using System.Threading.Tasks;
using velnovio.MobileShared.Services.VelnovioSettings;
using System;
using velnovio.MobileShared.Interfaces;

namespace velnovio.Mobile.Features.PutToStock
{
    public class PutToStockEnterBatchManagementDataViewModel : EnterBatchManagementDataViewModelBase
    {
        public PutToStockEnterBatchManagementDataViewModel(
            ICoreMobileServicesFactory coreFactory,
            Lazy<IVelnovioSettingsService> settingsService) : base(coreFactory, settingsService)
        {
        }

        protected override async Task PushNextStep()
        {
            // The same ProcessModel reference is handed on, so batch data entered here reaches the
            // next step.
            await this.CoreMethods.PushPageModel<PutToStockEnterQtyAndItemOrBinViewModel>(ProcessModel);

            // Remove from navigation
            this.CoreMethods.RemoveFromNavigation<PutToStockEnterBatchManagementDataViewModel>();
        }
    }
}
