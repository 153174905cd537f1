/*
 * View model where delivery staff enter an item's batch number and best-before date, reading and
 * writing them directly on the shared ProcessModel's item info. Each property setter raises change
 * notification and re-checks CanContinue, so continuing is possible only once neither required
 * field is empty. OnContinue then either calls HandleAddScannedItem and pops back, or, for
 * on-demand processes, pushes the bin-entry page with the same ProcessModel.
 */
using System;
using System.Threading.Tasks;
using velnovio.Mobile.Interfaces.Core.Services;
using velnovio.Mobile.Services.Delivery;
using velnovio.MobileShared.Core;

namespace velnovio.Mobile.Features.Delivery
{
    public class DeliveryEnterBatchManagementDataViewModel : DeliveryToolbarViewModelBase
    {
        public DeliveryEnterBatchManagementDataViewModel(ICoreMobileServicesFactory coreFactory, IDeliveryService deliveryService)
            : base(coreFactory, deliveryService)
        {
        }
        
        /// <summary>
        /// Supplies a null validation result and does no checks of its own.
        /// </summary>
        protected override Task<ValidationResult> OnContinueValidate() => Task.FromResult((ValidationResult) null);

        public override async Task OnContinue()
        {
            if (!ProcessModel.IsOnDemand)
            {
                HandleAddScannedItem();

                await CoreMethods.PopPageModel(ProcessModel, false, true);
            }
            else
                await CoreMethods.PushPageModel<OnDemandDeliveryEnterBinViewModel>(ProcessModel, false, true);
        }

        public override bool CanContinue(object param) => !ProcessModel.ItemInfo.BatchNumber.IsRequiredAndEmpty && !(ProcessModel.ItemInfo.BestBeforeDate?.IsRequiredAndEmpty ?? false);
        
        public string BatchNumber
        {
            get => ProcessModel.ItemInfo.BatchNumber.Value;
            set
            {
                ProcessModel.ItemInfo.BatchNumber.Value = value;
                RaisePropertyChanged();
                // Re-evaluates CanContinue after each edit so the continue command tracks the
                // required fields.
                ChangeContinueCanExecute();
            }
        }

        public DateTime? BestBeforeDate
        {
            // The null-conditional read makes a missing BestBeforeDate show as null.
            get => ProcessModel.ItemInfo.BestBeforeDate?.Value;
            set
            {
                ProcessModel.ItemInfo.BestBeforeDate.Value = value;
                RaisePropertyChanged();
                ChangeContinueCanExecute();
            }
        }
    }
}
