/*
 * Exposes the batch number and best-before date of the shared inventory process model to the batch
 * screen and decides when the user may move on. Setters write straight into ProcessModel.ItemInfo
 * and then re-check the continue command, so CanContinue follows each edit. Continuing hands the
 * same process model on to the quantity step.
 */
using System;
using System.Threading.Tasks;
using velnovio.Mobile.Core.Mvvm;
using velnovio.Mobile.Interfaces.Core.Services;
using velnovio.MobileShared.Core;
using velnovio.MobileShared.Models.Common;

namespace velnovio.Mobile.Features.ItemInventory
{
    public class ItemInventoryBatchManagementViewModel : ProcessViewModelBase<ItemInventoryProcessModel>
    {
        public ItemInventoryBatchManagementViewModel(ICoreMobileServicesFactory coreFactory)
            : base(coreFactory)
        {
        }

        protected override Task<ValidationResult> OnContinueValidate()
        {
            return Task.FromResult((ValidationResult)null);
        }

        public override Task OnContinue()
        {
            return CoreMethods.PushPageModel<ItemInventoryEnterQuantityViewModel>(ProcessModel, false, true);
        }

        /// <summary>
        /// Blocks continuing while either field is marked required but still empty, so fields that
        /// are not required never block.
        /// </summary>
        public override bool CanContinue(object param)
        {
            return !ProcessModel.ItemInfo.BatchNumber.IsRequiredAndEmpty && !ProcessModel.ItemInfo.BestBeforeDate.IsRequiredAndEmpty;
        }

        public string BatchNumber
        {
            get => ProcessModel.ItemInfo.BatchNumber?.Value;
            set
            {
                // The new value is stored only when a batch number is required; otherwise it is
                // dropped and no change is raised.
                if (ProcessModel.ItemInfo.BatchNumber.IsRequired)
                {
                    ProcessModel.ItemInfo.BatchNumber.Value = value;
                    RaisePropertyChanged(nameof(BatchNumber));
                    ChangeContinueCanExecute();
                }
            }
        }

        public DateTime? BestBeforeDate
        {
            get => ProcessModel.ItemInfo.BestBeforeDate?.Value;
            set
            {
                ProcessModel.ItemInfo.BestBeforeDate.Value = value;
                RaisePropertyChanged(nameof(BestBeforeDate));
                ChangeContinueCanExecute();
            }
        }

        public ItemInfoModel ItemInfo => ProcessModel.ItemInfo;
    }
}
