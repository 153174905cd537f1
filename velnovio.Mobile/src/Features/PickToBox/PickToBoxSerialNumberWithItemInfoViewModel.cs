/*
 * A pick-to-box step for the current picklist item. The user confirms the item here, entering a
 * serial number when the item's tags contain "SN" and a batch number and best-before date when the
 * item requires them. Init seeds the batch fields from the item's inventory key, and CanContinue
 * enables the continue action only once the required inputs are filled in. OnContinueValidate runs
 * the server checks; for serial-numbered items it also marks the item picked and puts it into the
 * box, so OnContinue then only navigates. For other items, OnContinue splits the order line when
 * needed, marks the item picked, puts it into the box and navigates on. All of these steps read
 * and change the shared ProcessModel.Picklist.CurrentItem.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using velnovio.Infrastructure.Common.Standard.Enums;
using velnovio.Mobile.Features.Common.Picklist;
using velnovio.Mobile.Helpers;
using velnovio.Mobile.Interfaces.Core.Services;
using velnovio.MobileShared.Core;
using velnovio.MobileShared.Core.Models;
using velnovio.MobileShared.Models.Common;
using velnovio.MobileShared.Resources;
using velnovio.MobileShared.ServiceClient.Interfaces;
using velnovio.MobileShared.Services.Item;
using velnovio.MobileShared.Services.Messaging;
using velnovio.MobileShared.Services.Picklist;
using velnovio.MobileShared.Services.VelnovioSettings;

namespace velnovio.Mobile.Features.PickToBox
{
    /// <summary>
    /// Type arguments tie this page to the picklist process model and the scan pages of the
    /// pick-to-box flow.
    /// </summary>
    public class PickToBoxSerialNumberWithItemInfoViewModel : PicklistProcessViewModelBase<PicklistProcessModel, PickToBoxScanPicklistViewModel, PickToBoxScanBarcodeWithItemInfoPicklistViewModel>
    {
        /// <summary>
        /// Each service is wrapped in Lazy and is only resolved through .Value on the first call
        /// that needs it.
        /// </summary>
        private readonly Lazy<IVelnovioSettingsService> _velnovioSettingsService;
        private readonly Lazy<ICustomerOrderServiceClient> _customerOrderServiceClient;
        private readonly Lazy<IItemStockServiceClient> _itemStockServiceClient;
        private readonly Lazy<IPicklistSerialNumberViewModelService> _serialNumberViewModelService;
        private readonly Lazy<IItemService> _itemService;
        private readonly Lazy<IPicklistService> _picklistService;
        private readonly Lazy<IMessagingService> _messagingService;
        /// <summary>
        /// Backing fields for the bindable inputs below.
        /// </summary>
        private string _serialNumber;
        private string _batchNumber;
        private DateTime? _bestBeforeDate;

        /// <summary>
        /// Returns a new, empty PicklistProcessModel on every access.
        /// </summary>
        public override IPicklistProcessModel PicklistProcessModel => new PicklistProcessModel();

        /// <summary>
        /// These overrides pass picklist context from ProcessModel.Picklist through to the base
        /// class.
        /// </summary>
        public override int PicklistId => ProcessModel.Picklist.CurrentItem.PicklistId;

	    public override string PicklistBinGroup => ProcessModel.Picklist.BinGroup;

	    public override bool IsOneScanShipping => ProcessModel.Picklist.IsOneScanShipping;

	    public override int PageCurrent => ProcessModel.Picklist.PageCurrent;

	    public override bool ExcludeSplitPicklists => ProcessModel.Picklist.ExcludeSplitPicklists;

        public PickToBoxSerialNumberWithItemInfoViewModel(ICoreMobileServicesFactory coreFactory,
            Lazy<IVelnovioSettingsService> velnovioSettingsService,
            Lazy<ICustomerOrderServiceClient> customerOrderServiceClient,
            Lazy<IPicklistSerialNumberViewModelService> serialNumberViewModelService,
            Lazy<IItemService> itemService,
            Lazy<IPicklistService> picklistService,
            Lazy<IPicklistServiceClient> picklistServiceClient,
            Lazy<IItemStockServiceClient> itemStockServiceClient,
            Lazy<IMessagingService> messagingService) : base(coreFactory, picklistServiceClient)
        {
            _velnovioSettingsService = velnovioSettingsService;
            _customerOrderServiceClient = customerOrderServiceClient;
            _serialNumberViewModelService = serialNumberViewModelService;
            _itemService = itemService;
            _picklistService = picklistService;
            _itemStockServiceClient = itemStockServiceClient;
            _messagingService = messagingService;
        }

        public override void Init(object initData)
        {
            // ProcessModel is read only after base.Init has run.
            base.Init(initData);

            // Serial-numbered items are picked one unit per serial, so the picked quantity is
            // fixed at 1.
            if (ShowSerialNumber)
            {
                ProcessModel.Picklist.CurrentItem.QuantityPicked = 1;
            }

            // Assigns through the property setters so that property-changed events fire and the
            // continue state is re-evaluated.
            BatchNumber = ProcessModel.Picklist.CurrentItem.InventoryKey.BatchNumber;
            BestBeforeDate = ProcessModel.Picklist.CurrentItem.InventoryKey.BestBeforeDate;
        }

        protected override void ViewIsAppearing(object sender, EventArgs e)
        {
            base.ViewIsAppearing(sender, e);

            PickingProgressMessageHelper.HandleToolbarMessage(this, true);
        }

        /// <summary>
        /// Returns null on success, or a ValidationResult carrying the alert text. The checks run
        /// first (serial validity, then serial uniqueness, then batch data), and the picking side
        /// effects for serial items run only after all of them pass.
        /// </summary>
        protected override async Task<ValidationResult> OnContinueValidate()
        {
            if (ShowSerialNumber)
            {
                var isValid = await _itemStockServiceClient.Value.IsSerialNumberValidAsync(SerialNumber);
                if (!isValid) return new ValidationResult(VelnovioMobileResource.PickToBox_Alert_SerialNumberNotValid);

                var isUnique = await _customerOrderServiceClient.Value.IsSerialNumberUnique(SerialNumber);
                if (!isUnique) return new ValidationResult(VelnovioMobileResource.PickToBox_Alert_SerialNumberNotUnique);
            }

            // Batch checks run only when the item carries batch-management information.
            var hasBatchManagement = await _itemService.Value.HasBatchManagementInformation(ProcessModel.Picklist.CurrentItem.ItemInfo);
            if (hasBatchManagement)
            {
                var batchNumberOptionalField = new OptionalField<string>(BatchNumber, ProcessModel.Picklist.CurrentItem.ItemInfo.BatchNumber.IsRequired);
                // The date is passed only when the item requires it, because the BestBeforeDate
                // getter falls back to DateTime.Now and would otherwise send the current time as a
                // best-before date.
                var bestBeforeDateOptionalField = new OptionalField<DateTime?>(ProcessModel.Picklist.CurrentItem.ItemInfo.BestBeforeDate.IsRequired ? BestBeforeDate : null, ProcessModel.Picklist.CurrentItem.ItemInfo.BestBeforeDate.IsRequired);
                var inventoryKey = await _picklistService.Value.ValidateBatchManagement(ProcessModel.Picklist, batchNumberOptionalField, bestBeforeDateOptionalField);
                // A null key means no stock matched the entered batch number and date.
                if (inventoryKey == null) return new ValidationResult(VelnovioMobileResource.BatchManagement_Validation_ItemNotFound);

                // The resolved key is written back so that PutIntoBox below and later pages use
                // the matched batch and date rather than the typed ones.
                ProcessModel.Picklist.CurrentItem.InventoryKey = inventoryKey;
                ProcessModel.Picklist.CurrentItem.ItemInfo.BatchNumber.Value = inventoryKey.BatchNumber;
                ProcessModel.Picklist.CurrentItem.ItemInfo.BestBeforeDate.Value = inventoryKey.BestBeforeDate;
            }

            if (ShowSerialNumber)
            {
                // Needs the current item's bin to have an id, since its Value is read directly.
                var itemPickedDetail = await _picklistServiceClient.Value
                    .MarkItemAsPicked(ProcessModel.Picklist.CurrentItem.PicklistId,
                        ProcessModel.Picklist.CurrentItem.Bin.Id!.Value,
                        ProcessModel.Picklist.CurrentItem.ItemInfo.Id);

                // A null result means the item's state changed on the server. The user is warned,
                // the model is refreshed, and validation fails so the flow stops here.
                if (itemPickedDetail is null)
                {
                    await Core.Alerts.WarningOk(VelnovioMobileResource.PickToBoxScanIn_ItemStatusChanged);
                    await RefreshProcessModelAndReturnToPage();
                    return new ValidationResult(VelnovioMobileResource.PickToBox_Alert_SerialNumberError);
                }

                // The first successful pick moves the picklist from Open to Inprogress; any other
                // status is left unchanged.
                if (ProcessModel.Picklist.PickingStatus == PicklistPickingProgressEnum.Open)
                    ProcessModel.Picklist.PickingStatus = PicklistPickingProgressEnum.Inprogress;

                // Uses the inventory key values, which may have just been updated by the batch
                // validation above.
                var pickedToBox = await _serialNumberViewModelService.Value.PutIntoBox(ProcessModel.Picklist, SerialNumber, true, ProcessModel.Picklist.CurrentItem.InventoryKey.BatchNumber, ProcessModel.Picklist.CurrentItem.InventoryKey.BestBeforeDate);

                if (!pickedToBox)
                {
                    return new ValidationResult(VelnovioMobileResource.PickToBox_Alert_SerialNumberError);
                }
            }

            return null;
        }

        public override async Task OnContinue()
        {
            // For serial items, marking the item picked and boxing it already happened in
            // OnContinueValidate, so this only navigates.
            if (ShowSerialNumber)
            {
                await CoreMethods.PushPageModel<PickToBoxPutToBoxWithItemInfoViewModel>(ProcessModel);
                return;
            }

            // Starts from the full quantity to pick, and narrows it to 1 below when a split is
            // done.
            var quantityPicked = ProcessModel.Picklist.CurrentItem.QuantityToPick;
            bool splitAlreadyDone = false;
            // Example: with QuantityToPick 10 and a threshold of 5, 10 > 5, so the quantity page
            // opens. With a threshold of 0 (the default, meaning no threshold) or 20, the line is
            // split so that one unit is picked here.
            if (quantityPicked > 1)
            {
                // A missing setting reads as default (0), which turns the threshold check off.
                var quantityThreshold = await _velnovioSettingsService.Value.GetValue<int>(VelnovioDbSettingsEnum.Picklist_PickToBox_SplitLoosePiecesFromCartons_Threshold, default);
                if (quantityThreshold != default && quantityPicked > quantityThreshold)
                {
                    await CoreMethods.PushPageModel<PickToBoxQuantityWithItemInfoViewModel>(ProcessModel);
                    return;
                }

                quantityPicked = 1;
                await _picklistService.Value.SplitOrderLine(ProcessModel.Picklist, quantityPicked);
                splitAlreadyDone = true;
            }

            // A quantity of 1 or less is split only when the picklist itself flags the item for
            // splitting; the flag avoids splitting a second time.
            if (!splitAlreadyDone && ProcessModel.Picklist.ShouldItemBeSplit)
            {
                await _picklistService.Value.SplitOrderLine(ProcessModel.Picklist, quantityPicked);
            }

            // The DTO is built after the split so it carries the reduced quantity. The barcode
            // is null if ItemInfo and Barcodes exist but no entry has type Barcode.
            var dto = new PutIntoBoxModel(
                ProcessModel.Picklist.CurrentItem.PicklistId,
                ProcessModel.Picklist.CurrentItem.OrderlineId,
                quantityPicked,
                ProcessModel.Picklist.CurrentItem.Bin.Id,
                ProcessModel.Picklist.CurrentItem.FromBox,
                ProcessModel.Picklist.CurrentItem.ToBox,
                ProcessModel.Picklist.CurrentItem.ItemInfo?.Barcodes?.FirstOrDefault(x => x.Type == ItemCodeTypeEnum.Barcode)?.Value,
                ProcessModel.Picklist.CurrentItem.InventoryKey.BatchNumber, ProcessModel.Picklist.CurrentItem.InventoryKey.BestBeforeDate,
                SerialNumber);

            // Same server-side pick marking as in validation, done here for items without a serial
            // number.
            var itemPickedDetail = await _picklistServiceClient.Value
                .MarkItemAsPicked(ProcessModel.Picklist.CurrentItem.PicklistId,
                    ProcessModel.Picklist.CurrentItem.Bin.Id!.Value,
                    ProcessModel.Picklist.CurrentItem.ItemInfo.Id);

            // When the item's status has changed on the server, the user is warned, the model is
            // refreshed, and no box placement is made.
            if (itemPickedDetail is null)
            {
                await Core.Alerts.WarningOk(VelnovioMobileResource.PickToBoxScanIn_ItemStatusChanged);
                await RefreshProcessModelAndReturnToPage();
                return;
            }
                
            if (ProcessModel.Picklist.PickingStatus == PicklistPickingProgressEnum.Open)
                ProcessModel.Picklist.PickingStatus = PicklistPickingProgressEnum.Inprogress;

            // A null box model leaves the user on this page without removing the item.
            var boxModel = await _picklistService.Value.PutIntoBox(dto);

            if (boxModel != null)
            {
                // Removes the picked quantity from the current item using the box the server
                // returned, then moves to the put-to-box page.
                _picklistService.Value.MarkCurrentItemAsDeleted(ProcessModel.Picklist, boxModel, quantityPicked);
                await CoreMethods.PushPageModel<PickToBoxPutToBoxWithItemInfoViewModel>(ProcessModel);
            }
        }
        /// <summary>
        /// Example: for an item with an "SN" tag and a required batch number, both a non-empty
        /// batch number and a serial number of 1 to 200 characters are needed before the action is
        /// enabled.
        /// </summary>
        public override bool CanContinue(object param)
        {
            return (!ProcessModel.Picklist.CurrentItem.ItemInfo.BatchNumber.IsRequired || !string.IsNullOrEmpty(BatchNumber))
                   && (!ProcessModel.Picklist.CurrentItem.ItemInfo.BestBeforeDate.IsRequired || BestBeforeDate.HasValue)
                   && ((ShowSerialNumber && !string.IsNullOrEmpty(SerialNumber) && SerialNumber.Length <= 200) || !ShowSerialNumber);
        }

        /// <summary>
        /// Each input setter raises property-changed and re-evaluates CanContinue, so the continue
        /// action tracks what the user types.
        /// </summary>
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
        
        /// <summary>
        /// Checks for an exact "SN" entry in the item's tags; this flag drives every
        /// serial-specific branch above.
        /// </summary>
        public bool ShowSerialNumber => ProcessModel.Picklist.CurrentItem.ItemInfo.Tags.Contains("SN");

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
            // A null date reads back as the current time, so the getter never returns null.
            get => _bestBeforeDate ?? DateTime.Now;
            set
            {
                _bestBeforeDate = value;
                RaisePropertyChanged();
                ChangeContinueCanExecute();
            }
        }
    }
}
