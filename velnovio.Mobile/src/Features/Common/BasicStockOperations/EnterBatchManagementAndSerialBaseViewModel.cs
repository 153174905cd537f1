/*
 * Collects a serial number, batch number and best-before date for a stock item, one unit at a
 * time, until the process quantity is reached. Init copies the item's current values into bindable
 * properties, and every property change re-evaluates whether Continue is enabled through
 * CanContinue. OnContinue writes back only the required fields and records the scanned item. It
 * then either hands off to the subclass's PushNextStep or bumps the count and rebinds the same
 * page for the next unit. FinishScanningCommand lets the user stop early after confirming.
 */
using System;
using System.Threading.Tasks;
using velnovio.Infrastructure.Common.Standard.Interfaces.Core;
using velnovio.Mobile.Core;
using velnovio.Mobile.Interfaces.Core.Services;
using velnovio.MobileShared.Interfaces.Core;
using velnovio.MobileShared.Resources;
using velnovio.MobileShared.Services.VelnovioSettings;

namespace velnovio.Mobile.Features.Common.BasicStockOperations
{
    public abstract class EnterBatchManagementAndSerialBaseViewModel : BasicStockOperationToolbarModel
    {
        #region  Private fields

        private IVelnovioCommand _finishScanningCommand;
        private string _serialNumber;
        private string _batchNumber;
        private DateTime? _bestBeforeDate;
        /// <summary>
        /// Starts at 1 because it counts the unit currently being entered, not completed ones; with
        /// quantity 3 the first unit shows "1/3".
        /// </summary>
        private int _itemsScanned = 1;

        #endregion

        #region Protected methods

        /// <summary>
        /// Subclasses supply the move onward; it is reached both when the last unit is continued
        /// and after a confirmed early finish.
        /// </summary>
        protected abstract Task PushNextStep();

        #endregion

        #region Public properties
        /// <summary>
        /// Built once on first access and cached; its can-execute always returns true, so finishing
        /// is offered at any point.
        /// </summary>
        public IVelnovioCommand FinishScanningCommand => _finishScanningCommand ??= new VelnovioTaskCommand(arg => FinishScanningAndClose(), arg => true, this);
        private async Task FinishScanningAndClose()
        {
            var confirmed = await Core.Alerts.ContinueCancel(
                VelnovioMobileResource.SerialNumber_FinishScanning_Title,
                VelnovioMobileResource.SerialNumber_FinishScanning, false
            );

            // Cancelling leaves the entered values and the count untouched.
            if (!confirmed) return;

            await PushNextStep();
        }

        public string SerialNumber
        {
            get => _serialNumber;
            set
            {
                _serialNumber = value;
                RaisePropertyChanged();
                ChangeContinueCanExecute();
            }
        }
        public string BatchNumber
        {
            get => _batchNumber;
            set
            {
                _batchNumber = value;
                RaisePropertyChanged();
                ChangeContinueCanExecute();
            }
        }

        public DateTime? BestBeforeDate
        {
            get => _bestBeforeDate;
            set
            {
                _bestBeforeDate = value;
                RaisePropertyChanged();
                ChangeContinueCanExecute();
            }
        }

        public int ItemsScanned
        {
            get => _itemsScanned;
            set
            {
                _itemsScanned = value;
                RaisePropertyChanged();
                // Assigning to ItemsScannedCount only raises its change notification so the label
                // is recomputed; the assigned string is discarded.
                ItemsScannedCount = string.Empty;
            }
        }

        public string ItemsScannedCount
        {
            // Derived on every read; for example, 2 scanned of quantity 5 gives "2/5".
            get => $"{_itemsScanned}/{ProcessModel.Quantity}";
            set => RaisePropertyChanged();
        }
        #endregion

        #region Constructors
        public EnterBatchManagementAndSerialBaseViewModel(ICoreMobileServicesFactory coreFactory,
            Lazy<IVelnovioSettingsService> settingsService)
            : base(coreFactory, settingsService)
        {
        }
        #endregion

        #region Public methods

        public override void Init(object initData)
        {
            base.Init(initData);
            InitializeModel();
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Reset runs first so InitializeModel reloads the properties from the item info after it
        /// has been reset, rather than keeping the previous unit's entries.
        /// </summary>
        private void ResetModel()
        {
            ResetItemInfoOptionalFields();
            InitializeModel();
        }

        private void InitializeModel()
        {
            // Each setter also refreshes Continue's can-execute.
            SerialNumber = ProcessModel.ItemInfo.SerialNumber.Value;
            BatchNumber = ProcessModel.ItemInfo.BatchNumber.Value;
            BestBeforeDate = ProcessModel.ItemInfo.BestBeforeDate.Value;
        }

        /// <summary>
        /// Fields that are not required are not written back, so their item-info values stay as
        /// loaded.
        /// </summary>
        public override async Task OnContinue()
        {
            if (ProcessModel.ItemInfo.SerialNumber.IsRequired)
            {
                ProcessModel.ItemInfo.SerialNumber.Value = SerialNumber;
            }
            if (ProcessModel.ItemInfo.BatchNumber.IsRequired)
            {
                ProcessModel.ItemInfo.BatchNumber.Value = BatchNumber;
            }
            if (ProcessModel.ItemInfo.BestBeforeDate.IsRequired)
            {
                ProcessModel.ItemInfo.BestBeforeDate.Value = BestBeforeDate;
            }

            HandleAddScannedItem(ProcessModel.ItemInfo.SerialNumber.IsRequired);

            // Exact equality decides the end: with quantity 3, the first two continues reset the
            // page and the third pushes the next step.
            if(ItemsScanned == ProcessModel.Quantity)
            {
                await PushNextStep();
            } 
            else 
            {
                ItemsScanned++;
                ResetModel();
              
                Core.Navigation.NotifySamePageRebound();
            }

        }

        public override bool CanContinue(object param)
        {
            // Required text fields must be non-null and non-empty; whitespace-only input still
            // passes.
            if (ProcessModel.ItemInfo.SerialNumber.IsRequired && string.IsNullOrEmpty(SerialNumber)) return false;
            if (ProcessModel.ItemInfo.BatchNumber.IsRequired && string.IsNullOrEmpty(BatchNumber)) return false;

            // The date blocks Continue only when it is required and has no value.
            return !ProcessModel.ItemInfo.BestBeforeDate.IsRequired || BestBeforeDate.HasValue;
        }

        #endregion

    }
}
