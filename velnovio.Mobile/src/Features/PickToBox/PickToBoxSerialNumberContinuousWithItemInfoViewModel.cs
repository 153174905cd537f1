/*
 * Drives one picking step for an item that may carry a serial number, batch number and best-before
 * date, then hands serial-numbered picks on to the put-to-box page. Continue is enabled by
 * CanContinue once the required inputs are filled in. OnContinueValidate then checks the serial
 * number with the server and against the item's bin stock, resolves the batch data, and puts the
 * serial number into the box. OnContinue clears the input and advances. ItemsScanned and
 * ItemsToPick feed the running "scanned/total" counter, and FinishScanningCommand lets the user
 * leave early after a confirmation.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using velnovio.Infrastructure.Common.Standard.Interfaces.Core;
using velnovio.Infrastructure.Common.Standard.Dtos.Core;
using velnovio.Mobile.Core;
using velnovio.Mobile.Features.Common.Picklist;
using velnovio.MobileShared.Resources;
using velnovio.Mobile.Helpers;
using velnovio.Mobile.Interfaces.Core;
using velnovio.Mobile.Interfaces.Core.Services;
using velnovio.MobileShared.Core;
using velnovio.MobileShared.Core.Models;
using velnovio.MobileShared.Models.Common;
using velnovio.MobileShared.Services.Item;
using velnovio.MobileShared.Services.Messaging;
using velnovio.MobileShared.Services.VelnovioSettings;
using velnovio.MobileShared.Services.Picklist;
using velnovio.MobileShared.ServiceClient.Interfaces;

namespace velnovio.Mobile.Features.PickToBox
{
    public class PickToBoxSerialNumberContinuousWithItemInfoViewModel : PicklistProcessViewModelBase<PicklistProcessModel, PickToBoxScanPicklistViewModel, PickToBoxScanBarcodeWithItemInfoPicklistViewModel>
    {
        /// <summary>
        /// Each dependency is wrapped in Lazy, so a service is only resolved on the first access to
        /// its Value.
        /// </summary>
        private readonly Lazy<IVelnovioSettingsService> _velnovioSettingsService;
        private readonly Lazy<IPicklistSerialNumberViewModelService> _serialNumberViewModelService;
        private readonly Lazy<IItemService> _itemService;
        private readonly Lazy<IPicklistService> _picklistService;
        private readonly Lazy<IItemStockServiceClient> _itemStockServiceClient;
        private readonly Lazy<IMessagingService> _messagingService;
        private IVelnovioCommand _finishScanningCommand;
        /// <summary>
        /// Starts at 1, so the first item shown counts as already scanned; it is raised only in
        /// OnContinue when a serial number was put into a box.
        /// </summary>
        public int ItemsScanned = 1;

        /// <summary>
        /// Each read builds a new, empty model rather than returning ProcessModel.
        /// </summary>
        public override IPicklistProcessModel PicklistProcessModel => new PicklistProcessModel();
        public override int PicklistId => ProcessModel.Picklist.CurrentItem.PicklistId;
        public override string PicklistBinGroup => ProcessModel.Picklist.BinGroup;
        public override bool IsOneScanShipping => ProcessModel.Picklist.IsOneScanShipping;
        public override int PageCurrent => ProcessModel.Picklist.PageCurrent;
        public override bool ExcludeSplitPicklists => ProcessModel.Picklist.ExcludeSplitPicklists;

        public PickToBoxSerialNumberContinuousWithItemInfoViewModel(
            ICoreMobileServicesFactory coreFactory,
            Lazy<IVelnovioSettingsService> velnovioSettingsService,
            Lazy<IPicklistSerialNumberViewModelService> serialNumberViewModelService,
            Lazy<IItemService> itemService
            , Lazy<IPicklistService> picklistService
            , Lazy<IPicklistServiceClient> picklistServiceClient
            , Lazy<IItemStockServiceClient> itemStockServiceClient
            , Lazy<IMessagingService> messagingService) : base(coreFactory, picklistServiceClient)
        {
            _velnovioSettingsService = velnovioSettingsService;
            _serialNumberViewModelService = serialNumberViewModelService;
            _itemService = itemService;
            _picklistService = picklistService;
            _itemStockServiceClient = itemStockServiceClient;
            _messagingService = messagingService;
        }

        public override void Init(object initData)
        {
            base.Init(initData);

            // Presetting the picked quantity to 1 makes each serial number account for a single
            // unit.
            if (ShowSerialNumber)
            {
                ProcessModel.Picklist.CurrentItem.QuantityPicked = 1;
            }

            // The batch inputs start from the current inventory key, so the user only edits them
            // when they differ.
            BatchNumber = ProcessModel.Picklist.CurrentItem.InventoryKey.BatchNumber;
            BestBeforeDate = ProcessModel.Picklist.CurrentItem.InventoryKey.BestBeforeDate;
        }

        protected override async void ViewIsAppearing(object sender, EventArgs e)
        {
            base.ViewIsAppearing(sender, e);

            // The setter ignores the value and only raises PropertyChanged, which makes the bound
            // counter re-read its getter.
            ItemsScannedCount = string.Empty;

            PickingProgressMessageHelper.HandleToolbarMessage(this, true);

            // Zero or a negative picked quantity closes the page instead of waiting for a scan.
            if (this.ProcessModel.Picklist.CurrentItem.QuantityPicked <= 0)
            {
                await CoreMethods.PopPageModel(this.ProcessModel, false, true);
            }
        }

        /// <summary>
        /// A null result means every check passed, and the first failing check returns its message.
        /// The order matters: the batch step replaces CurrentItem.InventoryKey, and PutIntoBox
        /// reads its batch, date and item id from that updated key.
        /// </summary>
        protected override async Task<ValidationResult> OnContinueValidate()
        {
            if (ShowSerialNumber)
            {
                if (!await _itemStockServiceClient.Value.IsSerialNumberValidAsync(SerialNumber))
                {
                    return new ValidationResult(VelnovioMobileResource.PickToBox_Alert_SerialNumberNotValid);
                }

                // A serial number that is valid on the server is still rejected if no bin stock
                // entry of the current item carries it.
                if (this.ProcessModel.Picklist.CurrentItem.CurrentItemBinStockInformation.FirstOrDefault(x => x.InventoryKey.SerialNumber == SerialNumber) == null)
                {
                    return new ValidationResult(VelnovioMobileResource.SerialNumber_NotInBin);
                }
            }

            if (await _itemService.Value.HasBatchManagementInformation(this.ProcessModel.Picklist.CurrentItem.ItemInfo))
            {
                // A date is sent only when the item requires one. Otherwise null is passed, so an
                // unneeded date never reaches validation.
                var resolvedBestBeforeDate = this.ProcessModel.Picklist.CurrentItem.ItemInfo.BestBeforeDate.IsRequired
                    ? BestBeforeDate
                    : null;

                var inputBatchModel = new OptionalField<string>(BatchNumber, this.ProcessModel.Picklist.CurrentItem.ItemInfo.BatchNumber.IsRequired);
                var inputDateModel = new OptionalField<DateTime?>(resolvedBestBeforeDate, this.ProcessModel.Picklist.CurrentItem.ItemInfo.BestBeforeDate.IsRequired);

                InventoryKey result = await _picklistService.Value.ValidateBatchManagement(this.ProcessModel.Picklist, inputBatchModel, inputDateModel);

                // A null key means no stock matched the entered batch number and date.
                if (result == null)
                {
                    return new ValidationResult(VelnovioMobileResource.BatchManagement_Validation_ItemNotFound);
                }

                // The resolved key and the item info are both updated, so later steps and screens
                // see the matched batch values.
                this.ProcessModel.Picklist.CurrentItem.InventoryKey = result;
                this.ProcessModel.Picklist.CurrentItem.ItemInfo.BatchNumber.Value = result.BatchNumber;
                this.ProcessModel.Picklist.CurrentItem.ItemInfo.BestBeforeDate.Value = result.BestBeforeDate;
            }

            // putting serial number into a box
            if (ShowSerialNumber)
            {
                bool putIntoBox = await _serialNumberViewModelService.Value.PutIntoBox(
                    this.ProcessModel.Picklist,
                    SerialNumber,
                    insertInsteadOfAppend: true,
                    batchNumber: ProcessModel.Picklist.CurrentItem.InventoryKey.BatchNumber,
                    bestBeforeDate: ProcessModel.Picklist.CurrentItem.InventoryKey.BestBeforeDate,
                    itemId: ProcessModel.Picklist.CurrentItem.InventoryKey.ItemId);

                if (!putIntoBox)
                {
                    return new ValidationResult(VelnovioMobileResource.PickToBox_Alert_SerialNumberError);
                }
            }

            return null;
        }

        public async override Task OnContinue()
        {
            // Clearing the serial number also re-evaluates CanContinue through the setter, which
            // disables Continue until the next scan.
            SerialNumber = string.Empty;

            if (ShowSerialNumber)
            {
                // Items without the serial-number tag stay on this page and leave the counter
                // unchanged.
                ItemsScanned++;
                await CoreMethods.PushPageModel<PickToBoxPutToBoxWithItemInfoViewModel>(ProcessModel, false, true);
            }
        }

        /// <summary>
        /// A field is only demanded when the item marks it as required. The serial number must also
        /// be non-empty and at most 200 characters, so a 201-character scan keeps Continue
        /// disabled.
        /// </summary>
        public override bool CanContinue(object param)
        {
            return
                (this.ProcessModel.Picklist.CurrentItem.ItemInfo.BatchNumber.IsRequired ?
                    (!String.IsNullOrEmpty(BatchNumber)) : true) &&

                (this.ProcessModel.Picklist.CurrentItem.ItemInfo.BestBeforeDate.IsRequired ?
                    (BestBeforeDate != null) : true) &&
                (this.ShowSerialNumber
                    ? !string.IsNullOrEmpty(this.SerialNumber) && this.SerialNumber.Length <= 200
                    : true);
        }


        public string SerialNumber
        {
            get => _serialNumber;
            // Each setter stores the value, notifies the view and re-evaluates whether Continue
            // can run.
            set
            {
                _serialNumber = value;
                RaisePropertyChanged(nameof(SerialNumber));
                ChangeContinueCanExecute();
            }
        }

        public bool ShowSerialNumber
        {
            // This is computed on every read from the current item's tags, so it follows whichever
            // item is current.
            get => ProcessModel.Picklist.CurrentItem.ItemInfo.Tags.Contains("SN");
        }

        public string BatchNumber
        {
            get => _batchNumber;
            set
            {
                _batchNumber = value;
                RaisePropertyChanged(nameof(BatchNumber));
                ChangeContinueCanExecute();
            }
        }

        public DateTime? BestBeforeDate
        {
            // A null date stays null, so the BestBeforeDate check in CanContinue fails until a
            // date is entered.
            get => _bestBeforeDate;
            set
            {
                _bestBeforeDate = value;
                RaisePropertyChanged(nameof(BestBeforeDate));
                ChangeContinueCanExecute();
            }
        }

        #region String Properties

        /// <summary>
        /// The command is created on first access and reused afterwards. Its can-execute delegate
        /// always returns true.
        /// </summary>
        public IVelnovioCommand FinishScanningCommand => _finishScanningCommand ?? (_finishScanningCommand = new VelnovioTaskCommand(arg => FinishScanningAndClose(), arg => true, this));

        public string ItemsScannedCount
        {
            // For example, with ItemsScanned 3 and QuantityToPick 2, ItemsToPick returns 2 + 3 - 1
            // = 4 and the text reads "3/4".
            get { return $"{ItemsScanned}/{ItemsToPick()}"; }
            set
            {
                RaisePropertyChanged(nameof(ItemsScannedCount));
            }
        }

        #endregion

        private int ItemsToPick()
        {
            // Adding the scans done so far, minus the one counted at the start, turns the
            // remaining quantity into a total for the counter.
            return ProcessModel.Picklist.CurrentItem.QuantityToPick + ItemsScanned - 1;
        }

        private async Task FinishScanningAndClose()
        {
            // Cancelling the dialog leaves the page open; only confirming pops it.
            if (!await Core.Alerts.ContinueCancel(VelnovioMobileResource.SerialNumber_FinishScanning_Title, VelnovioMobileResource.SerialNumber_FinishScanning, false))
                return;

            await CoreMethods.PopPageModel(this.ProcessModel, false, true);
        }

        private string _serialNumber;
        private string _batchNumber;
        private DateTime? _bestBeforeDate;
    }
}
