/*
 * Lets the user enter an item's batch number and best-before date during a stock operation. Init
 * copies the current values from ProcessModel.ItemInfo into two bindable properties, and each
 * setter raises change notification and refreshes whether Continue can run. OnContinue writes the
 * values back, calls HandleAddScannedItem(false), then leaves navigation to the derived class's
 * PushNextStep.
 */
using System;
using System.Threading.Tasks;
using velnovio.Mobile.Interfaces.Core.Services;
using velnovio.MobileShared.Core;
using velnovio.MobileShared.Services.VelnovioSettings;

namespace velnovio.Mobile.Features.Common.BasicStockOperations
{
    public abstract class EnterBatchManagementDataViewModelBase : BasicStockOperationToolbarModel
    {
        /// Implement in derived classes to determine how to navigate to the next page
        protected abstract Task PushNextStep();

        protected EnterBatchManagementDataViewModelBase(ICoreMobileServicesFactory coreFactory, Lazy<IVelnovioSettingsService> settingsService) : base(coreFactory, settingsService)
        {
        }

        public override void Init(object initData)
        {
            base.Init(initData);

            BatchNumber = ProcessModel.ItemInfo.BatchNumber.Value;
            BestBeforeDate = ProcessModel.ItemInfo.BestBeforeDate.Value;
        }

        public override bool CanContinue(object param)
        {
            // A required batch number that is null or empty blocks Continue, and so does a
            // required date with no value; optional fields never block it.
            if (ProcessModel.ItemInfo.BatchNumber.IsRequired && string.IsNullOrEmpty(BatchNumber))
                return false;

            return ProcessModel.ItemInfo.BestBeforeDate.IsRequired == false || BestBeforeDate.HasValue;
        }

        protected override Task<ValidationResult> OnContinueValidate()
        {
            // Adds no validation beyond CanContinue and returns a completed task whose result is
            // null.
            return Task.FromResult<ValidationResult>(null);
        }

        public override Task OnContinue()
        {
            // Insert entered info into ProcessModel
            if (ProcessModel.ItemInfo.BatchNumber.IsRequired)
                ProcessModel.ItemInfo.BatchNumber.Value = BatchNumber;

            if (ProcessModel.ItemInfo.BestBeforeDate.IsRequired)
                ProcessModel.ItemInfo.BestBeforeDate.Value = BestBeforeDate;

            // Runs after the write-back so it sees the entered values, and before navigation.
            HandleAddScannedItem(false);

            return PushNextStep();
        }

        private string _batchNumber;

        public string BatchNumber
        {
            get { return _batchNumber; }
            set
            {
                _batchNumber = value;
                RaisePropertyChanged(nameof(BatchNumber));

                // Refreshes Continue's state so it follows each edit, for example enabling it once
                // a required batch number stops being empty.
                ChangeContinueCanExecute();
            }
        }

        private DateTime? _bestBeforeDate;

        public DateTime? BestBeforeDate
        {
            get { return _bestBeforeDate; }
            set
            {
                _bestBeforeDate = value;
                RaisePropertyChanged(nameof(BestBeforeDate));

                ChangeContinueCanExecute();
            }
        }
    }
}
