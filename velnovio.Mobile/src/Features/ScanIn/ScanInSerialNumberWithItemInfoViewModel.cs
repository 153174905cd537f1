/*
 * Runs one scan-in step for a picked item: the user confirms a serial number, batch number and
 * best-before date before the item goes into a box. Init fills the batch fields from the current
 * picklist item's inventory key, and CanContinue gates the continue command on the fields the item
 * requires. OnContinueValidate checks the serial number, resolves the batch inventory key and
 * boxes serial-numbered items. OnContinue navigates, or splits the order line and boxes the
 * quantity. All steps read and change ProcessModel.Picklist.CurrentItem, and that same
 * ProcessModel is handed to the next page.
 */
using System.Linq;
using System.Threading.Tasks;
using velnovio.Infrastructure.Common.Standard.Enums;
using velnovio.Infrastructure.Common.Standard.ValueObjects;
using velnovio.Mobile.Features.Common.Picklist;
using velnovio.Mobile.Interfaces.Core.Services;
using velnovio.MobileShared.Core;
using velnovio.MobileShared.Core.Models;
using velnovio.MobileShared.Models.Common;
using velnovio.MobileShared.ServiceClient.Interfaces;
using velnovio.MobileShared.Services.Item;
using velnovio.MobileShared.Services.Picklist;
using velnovio.MobileShared.Services.VelnovioSettings;
using System;
using velnovio.MobileShared.Resources;

namespace velnovio.Mobile.Features.ScanIn
{
    /// <summary>
    /// Picklist step view model typed on the scan-in process model and its picklist and barcode
    /// view models.
    /// </summary>
    public class ScanInSerialNumberWithItemInfoViewModel : PicklistProcessViewModelBase<ScanInProcessModel,
        ScanInScanPicklistViewModel, ScanInScanBarcodeViewModel>
    {
        private readonly Lazy<IVelnovioSettingsService> _velnovioSettingsService;
        private readonly Lazy<IPicklistService> _picklistService;
        private readonly Lazy<ICustomerOrderServiceClient> _customerOrderServiceClient;
        private readonly Lazy<IPicklistSerialNumberViewModelService> _serialNumberViewModelService;
        private readonly Lazy<IItemStockServiceClient> _itemStockServiceClient;
        private readonly Lazy<IItemService> _itemService;
        /// <summary>
        /// Backing fields for the bound properties below; each setter also re-evaluates whether
        /// continue is allowed.
        /// </summary>
        private string _serialNumber;
        private string _batchNumber;
        private DateTime? _bestBeforeDate;

        /// <summary>
        /// Each read builds a new, empty ScanInProcessModel rather than returning the shared
        /// ProcessModel.
        /// </summary>
        public override IPicklistProcessModel PicklistProcessModel => new ScanInProcessModel();
        /// <summary>
        /// These overrides read ProcessModel directly, so they need ProcessModel and its Picklist
        /// to be set before use.
        /// </summary>
        public override int PicklistId => ProcessModel.Picklist.CurrentItem.PicklistId;
        public override string PicklistBinGroup => ProcessModel.Picklist.BinGroup;
        public override bool IsOneScanShipping => ProcessModel.Picklist.IsOneScanShipping;
        public override int PageCurrent => ProcessModel.Picklist.PageCurrent;
        public override bool ExcludeSplitPicklists => ProcessModel.Picklist.ExcludeSplitPicklists;

        public ScanInSerialNumberWithItemInfoViewModel(ICoreMobileServicesFactory coreFactory,
            Lazy<IVelnovioSettingsService> velnovioSettingsService,
            Lazy<ICustomerOrderServiceClient> customerOrderServiceClient,
            Lazy<IPicklistSerialNumberViewModelService> serialNumberViewModelService,
            Lazy<IPicklistService> picklistService,
            Lazy<IItemService> itemService,
            Lazy<IPicklistServiceClient> picklistServiceClient,
            Lazy<IItemStockServiceClient> itemStockServiceClient) : base(coreFactory, picklistServiceClient)
        {
            _velnovioSettingsService = velnovioSettingsService;
            _customerOrderServiceClient = customerOrderServiceClient;
            _serialNumberViewModelService = serialNumberViewModelService;
            _itemService = itemService;
            _picklistService = picklistService;
            _itemStockServiceClient = itemStockServiceClient;
        }

        /// <summary>
        /// Calls base.Init first; the lines after it read ProcessModel.Picklist.CurrentItem.
        /// </summary>
        public override void Init(object initData)
        {
            base.Init(initData);
            // A serial-numbered item is scanned and boxed one unit at a time, so the picked
            // quantity is forced to 1.
            if (ShowSerialNumber)
            {
                ProcessModel.Picklist.CurrentItem.QuantityPicked = 1;
            }
            // Goes through the property setters, so the continue command is re-checked with the
            // prefilled values.
            BatchNumber = ProcessModel.Picklist.CurrentItem.InventoryKey.BatchNumber;
            BestBeforeDate = ProcessModel.Picklist.CurrentItem.InventoryKey.BestBeforeDate;
        }

        /// <summary>
        /// Returns null when every check passes, otherwise a ValidationResult holding the first
        /// failing message. Checks run in order: serial validity, serial uniqueness, batch lookup,
        /// then putting the serial item into the box.
        /// </summary>
        protected override async Task<ValidationResult> OnContinueValidate()
        {
            if (ShowSerialNumber)
            {
                if (!await _itemStockServiceClient.Value.IsSerialNumberValidAsync(SerialNumber))
                {
                    return new ValidationResult(VelnovioMobileResource.PickToBox_Alert_SerialNumberNotValid);
                }

                if (!await _customerOrderServiceClient.Value.IsSerialNumberUnique(SerialNumber))
                {
                    return new ValidationResult(VelnovioMobileResource.PickToBox_Alert_SerialNumberNotUnique);
                }
            }
            
            // Batch checks run only for items with batch management information; otherwise the
            // inventory key from Init is kept.
            if (await _itemService.Value.HasBatchManagementInformation(ProcessModel.Picklist.CurrentItem.ItemInfo))
            {
                var batchNumberField = new OptionalField<string>(BatchNumber, ProcessModel.Picklist.CurrentItem.ItemInfo.BatchNumber.IsRequired);
                // The date is passed only when required, because the BestBeforeDate getter falls
                // back to DateTime.Now and would otherwise send today's date.
                var bestBeforeDateField = new OptionalField<DateTime?>(ProcessModel.Picklist.CurrentItem.ItemInfo.BestBeforeDate.IsRequired ? BestBeforeDate : null, ProcessModel.Picklist.CurrentItem.ItemInfo.BestBeforeDate.IsRequired);
                var inventoryKey = await _picklistService.Value.ValidateBatchManagement(ProcessModel.Picklist, batchNumberField, bestBeforeDateField);
                // A null key means no stock matches the entered batch and date, and the step stops
                // with the not-found message.
                if (inventoryKey == null)
                {
                    return new ValidationResult(VelnovioMobileResource.BatchManagement_Validation_ItemNotFound);
                }

                // Stores the resolved key and copies its values into ItemInfo, so the put-into-box
                // call below and the next page use the resolved batch and date.
                ProcessModel.Picklist.CurrentItem.InventoryKey = inventoryKey;
                ProcessModel.Picklist.CurrentItem.ItemInfo.BatchNumber.Value = inventoryKey.BatchNumber;
                ProcessModel.Picklist.CurrentItem.ItemInfo.BestBeforeDate.Value = inventoryKey.BestBeforeDate;
            }

            if (ShowSerialNumber)
            {
                // TransportBin may be null, in which case a null bin id is passed.
                if (!await _serialNumberViewModelService.Value.PutIntoBox(ProcessModel.Picklist, SerialNumber, false, ProcessModel.Picklist.CurrentItem.InventoryKey.BatchNumber, ProcessModel.Picklist.CurrentItem.InventoryKey.BestBeforeDate, null, ProcessModel.TransportBin?.Id))
                {
                    return new ValidationResult(VelnovioMobileResource.PickToBox_Alert_SerialNumberError);
                }
            }
            return null;
        }

        public override async Task OnContinue()
        {
            // Serial-numbered items were already put into a box during validation, so this branch
            // only moves to the put-to-box page.
            if (ShowSerialNumber)
            {
                await CoreMethods.PushPageModel<ScanInPutToBoxWithItemInfoViewModel>(ProcessModel);
                return;
            }
            
            // if user said we picked less, but we should pick more
            // then "break" rest and pick new item first with serial number
            var quantityToSplit = ShowSerialNumber
                ? ProcessModel.Picklist.CurrentItem.QuantityPicked
                : ProcessModel.Picklist.CurrentItem.QuantityToPick;
            // Past the early return, quantityToSplit holds QuantityToPick.
            var isSplit = false;
            // Example: QuantityToPick 5 with a per-user box setting of 3 opens the quantity page.
            // With a setting of 0 (treated as no limit) or 10, the quantity becomes 1, the line is
            // split and isSplit is set.
            if (quantityToSplit > 1)
            {
                var max = await _velnovioSettingsService.Value.GetValue<int>(VelnovioDbSettingsEnum.SetUp_SerialNumbers_Controls_AmountOfBoxesPerUser);
                if (max != 0 && quantityToSplit > max)
                {
                    await CoreMethods.PushPageModel<ScanInQuantityWithItemInfoViewModel>(ProcessModel);
                    return;
                }

                // we should pick first only one item with serial numbers
                quantityToSplit = 1;
                
                await _picklistService.Value.SplitOrderLine(ProcessModel.Picklist, quantityToSplit);
                isSplit = true;
            }
            
            // avoid to split orderlines if it's already split
            if (!isSplit && ProcessModel.Picklist.Items.Count(x =>
                    x.OrderlineId == ProcessModel.Picklist.CurrentItem.OrderlineId) <= 1)
            {
                // For a quantity of 1 or less, the line is split only when no other picklist item
                // already shares its OrderlineId, so a line is not split twice.
                await _picklistService.Value.SplitOrderLine(ProcessModel.Picklist, quantityToSplit);
            }

            // The barcode is the first default entry of type Barcode. It is null when ItemInfo,
            // Barcodes or a matching entry is missing.
            var putIntoBoxModel = new PutIntoBoxModel(ProcessModel.Picklist.CurrentItem.PicklistId,
                ProcessModel.Picklist.CurrentItem.OrderlineId,
                quantityToSplit,
                ProcessModel.Picklist.CurrentItem.Bin.Id,
                ProcessModel.Picklist.CurrentItem.FromBox,
                ProcessModel.Picklist.CurrentItem.ToBox,
                ProcessModel.Picklist.CurrentItem.ItemInfo?.Barcodes?.FirstOrDefault(x =>
                    x.Type == ItemCodeTypeEnum.Barcode && x.IsDefault)?.Value,
                ProcessModel.Picklist.CurrentItem.InventoryKey.BatchNumber,
                ProcessModel.Picklist.CurrentItem.InventoryKey.BestBeforeDate,
                SerialNumber, transportBinId: ProcessModel.TransportBin?.Id);
            
            var box = await _picklistService.Value.PutIntoBox(putIntoBoxModel);
            // A null box leaves the item unmarked and the user stays on this page.
            if (box != null)
            {
                _picklistService.Value.MarkCurrentItemAsDeleted(ProcessModel.Picklist, box, quantityToSplit);
                await CoreMethods.PushPageModel<ScanInPutToBoxWithItemInfoViewModel>(ProcessModel);
            }
        }
        
        /// <summary>
        /// Each time this page appears, put-to-box pages are taken out of the navigation stack, so
        /// going back from a put-to-box page does not stack another copy.
        /// </summary>
        protected override void ViewIsAppearing(object sender, EventArgs e)
        {
            base.ViewIsAppearing(sender, e);
            CoreMethods.RemoveFromNavigation<ScanInPutToBoxWithItemInfoViewModel>();
        }

        /// <summary>
        /// Example: a required batch left empty blocks continue. A serial item with a 201-character
        /// serial is also blocked. A non-serial item with no required fields can continue.
        /// </summary>
        public override bool CanContinue(object param)
        {
            return (!ProcessModel.Picklist.CurrentItem.ItemInfo.BatchNumber.IsRequired || !string.IsNullOrEmpty(BatchNumber)) &&
                (!ProcessModel.Picklist.CurrentItem.ItemInfo.BestBeforeDate.IsRequired || BestBeforeDate.HasValue) &&
                (ShowSerialNumber && !string.IsNullOrEmpty(SerialNumber) && SerialNumber.Length <= 200 || !ShowSerialNumber);
        }
        
        public string SerialNumber
        {
            get => _serialNumber;
            set
            {
                _serialNumber = value;
                RaisePropertyChanged(nameof(SerialNumber));
                ChangeContinueCanExecute();
            }
        }
        
        /// <summary>
        /// Recomputed on every read from the current item's tags; the "SN" tag marks an item as
        /// serial-numbered.
        /// </summary>
        public bool ShowSerialNumber => ProcessModel.Picklist.CurrentItem.ItemInfo.Tags.Contains("SN");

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
            // Never returns null. An unset date reads as the current time, so the required
            // best-before check in CanContinue always passes.
            get => _bestBeforeDate ?? DateTime.Now;
            set
            {
                _bestBeforeDate = value;
                RaisePropertyChanged(nameof(BestBeforeDate));
                ChangeContinueCanExecute();
            }
        }
    } 
}
