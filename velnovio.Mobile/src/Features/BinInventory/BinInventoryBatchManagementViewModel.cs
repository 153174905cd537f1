/*
 * Collects a batch number and best-before date for the item in the shared bin inventory process
 * model. The setters write straight into the model's item info and refresh the Continue state.
 * Continue maps the model into a scanned item, adds it to the model's list and returns to the
 * previous page with the same model.
 */
using AutoMapper;
using velnovio.Infrastructure.Common.Standard.Core;
using velnovio.Mobile.Core.Mvvm;
using velnovio.Mobile.Interfaces.Core.Services;
using velnovio.MobileShared.Core;
using velnovio.MobileShared.Models.Common;
using System;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace velnovio.Mobile.Features.BinInventory
{
    public class BinInventoryBatchManagementViewModel : ProcessViewModelBase<BinInventoryProcessModel>
    {
        public BinInventoryBatchManagementViewModel(ICoreMobileServicesFactory coreFactory) : base(coreFactory)
        {
        }

        /// <summary>
        /// Returning null means no validation error, so Continue proceeds whenever CanContinue
        /// allows it.
        /// </summary>
        protected override Task<ValidationResult> OnContinueValidate()
        {
            return Task.FromResult<ValidationResult>(null);
        }

        public override Task OnContinue()
        {
            var mapper = ServiceLocator.Instance.Resolve<IMapper>();
            var scannedItem = mapper.Map<ScannedItemModel>(ProcessModel);

            ProcessModel.AddScannedItem(scannedItem);

            // The same process model is passed back as the return data of the pop.
            return CoreMethods.PopPageModel(ProcessModel);
        }

        public override bool CanContinue(object param)
        {
            return !ProcessModel.ItemInfo.BatchNumber.IsRequiredAndEmpty && !ProcessModel.ItemInfo.BestBeforeDate.IsRequiredAndEmpty;
        }

        public string BatchNumber
        {
            get => ProcessModel.ItemInfo.BatchNumber?.Value;
            set
            {
                ProcessModel.ItemInfo.BatchNumber.Value = value;
                RaisePropertyChanged(nameof(BatchNumber));
                // Re-evaluates CanContinue so the button reflects the new value.
                ChangeContinueCanExecute();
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
