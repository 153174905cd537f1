/*
 * Drives the relocate step where each unit of a serial-tracked item is scanned one at a time,
 * counting progress as "scanned/requested". Entered serial, batch and best-before values are
 * written straight into ProcessModel.ItemInfo, checked against the source bin's contents
 * (CurrentBinItemData), then confirmed against the active picklist's quantities. Each confirmed
 * scan is added to ProcessModel's scanned items with quantity 1. The page then either resets for
 * the next unit or pops back once the count is reached. When the requested quantity equals the
 * number of bin entries, appearing can offer to add every entry at once.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Threading.Tasks;
using AutoMapper;
using velnovio.Infrastructure.Common.Standard.Dtos.Bins;
using velnovio.Infrastructure.Common.Standard.Dtos.Core;
using velnovio.Infrastructure.Common.Standard.Interfaces.Core;
using velnovio.Mobile.Core;
using velnovio.Mobile.Interfaces.Core.Services;
using velnovio.MobileShared.Core;
using velnovio.MobileShared.Core.Models;
using velnovio.MobileShared.Interfaces;
using velnovio.MobileShared.Models.Common;
using velnovio.MobileShared.Resources;
using velnovio.MobileShared.ServiceClient.Interfaces;
using velnovio.MobileShared.Services.BatchManagement;
using velnovio.MobileShared.Services.Picklist;

namespace velnovio.Mobile.Features.Relocate
{
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
    public class RelocateEnterBatchManagementAndSerialViewModel : RelocateToolbarViewModelBase
    {
        private readonly IBatchManagementService _batchManagementService;
        private readonly IActivePicklistService _activePicklistService;
        private readonly Lazy<ICustomerOrderServiceClient> _customerOrderServiceClient;
        private readonly IMapper _mapper;
        private IVelnovioCommand _finishScanningCommand;
        /// <summary>
        /// Match found by the latest OnContinueValidate call.
        /// </summary>
        private BinItemQuantityResultDto _itemFound;
        /// <summary>
        /// Remembers a "yes" to the auto-scan prompt, so later appearances of the page neither ask
        /// again nor add the entries twice.
        /// </summary>
        private bool _scanAll;
        /// <summary>
        /// Position of the unit now being scanned, starting at 1 so the counter reads "1/3" before
        /// any scan when three are requested.
        /// </summary>
        public int _itemsScanned = 1;

        public RelocateEnterBatchManagementAndSerialViewModel(
            ICoreMobileServicesFactory coreFactory,
            Lazy<IAppSettings> appSettings,
            IBatchManagementService batchManagementService,
            Lazy<ICustomerOrderServiceClient> customerOrderServiceClient,
            IActivePicklistService activePicklistService,
            IMapper mapper)
            : base(coreFactory, appSettings)
        {
            _customerOrderServiceClient = customerOrderServiceClient;
            _batchManagementService = batchManagementService;
            _activePicklistService = activePicklistService;
            _mapper = mapper;
        }

        protected override async void ViewIsAppearing(object sender, EventArgs e)
        {
            base.ViewIsAppearing(sender, e);
            // The prompt is offered only when the requested quantity equals the number of bin
            // entries and none of those entries has been scanned yet. For example, a quantity of 2
            // with two serial entries in the bin qualifies, while a quantity of 2 with three
            // entries does not.
            if (!_scanAll && ProcessModel.Quantity == ProcessModel.CurrentBinItemData.Count() && !IsAnyItemInScannedItemList(ProcessModel.CurrentBinItemData))
            {
                _scanAll = await Core.Alerts.YesNo(VelnovioMobileResource.Relocate_AutoScan_Title, VelnovioMobileResource.Relocate_AutoScan);

                if (_scanAll)
                {
                    // Adds each bin entry as a scanned item and leaves the page straight away,
                    // skipping manual scanning.
                    HandleRelocateEqualQuantity(ProcessModel.CurrentBinItemData);
                    await CoreMethods.PopPageModel(ProcessModel);
                }
            }
        }

        protected override async Task<ValidationResult> OnContinueValidate()
        {
            // Each field is paired with its required flag, so ValidateInventoryKey compares only
            // the parts the item is tracked by.
            OptionalField<string> serialNumber = new OptionalField<string>(SerialNumber, ProcessModel.ItemInfo.SerialNumber.IsRequired);
            OptionalField<string> batchNumber = new OptionalField<string>(BatchNumber, ProcessModel.ItemInfo.BatchNumber.IsRequired);
            OptionalField<DateTime?> bestBeforeDate = new OptionalField<DateTime?>(BestBeforeDate, ProcessModel.ItemInfo.BestBeforeDate.IsRequired);
            // Partial matching is allowed, so a bin entry with an empty batch or no best-before
            // date can still match.
            _itemFound = ValidateSerialAndBatchManagementAndReturnMatch(ProcessModel.CurrentBinItemData, serialNumber, batchNumber, bestBeforeDate, true);

            if (_itemFound == null)
            {
                return new ValidationResult(VelnovioMobileResource.Item_Validation_ItemNotFound);
            }

            // Anything other than exactly one unit on the matched entry is rejected, since each
            // scan here stands for a single unit.
            if (_itemFound.Quantity != 1)
            {
                return new ValidationResult(VelnovioMobileResource.SerialNumber_MultipleItems);
            }

            // Resolves the entered key against the active picklist's view of the source bin; null
            // comes back when the key matches several entries or none.
            BinItemQuantityModel quantities = await _activePicklistService.GetQuantitiesOrNullIfMatchesMultiple(ProcessModel.SourceBin, new InventoryKey(ProcessModel.ItemInfo.Id, ResultSerialNumber, ResultBatchNumber, ResultBestBeforeDate));

            if (quantities == null)
            {
                return new ValidationResult(VelnovioMobileResource.Validation_DataInconsistency);
            }

            string error = quantities.ValidateAvailability(1, false);
            if (!string.IsNullOrEmpty(error))
            {
                return new ValidationResult(error);
            }

            // Returning null means every check passed.
            return null;
        }

        /// <summary>
        /// Uses the entered value when the part is required, otherwise the value already held on
        /// the item info.
        /// </summary>
        private string ResultSerialNumber => ProcessModel.ItemInfo.SerialNumber.IsRequired ? SerialNumber : ProcessModel.ItemInfo.SerialNumber.Value;

        private string ResultBatchNumber => ProcessModel.ItemInfo.BatchNumber.IsRequired ? BatchNumber : ProcessModel.ItemInfo.BatchNumber.Value;

        private DateTime? ResultBestBeforeDate => ProcessModel.ItemInfo.BestBeforeDate.IsRequired ? BestBeforeDate : ProcessModel.ItemInfo.BestBeforeDate.Value; 

        public override async Task OnContinue()
        {
            HandleAddScannedItemWithQuantity(1);

            // Worked trace with Quantity 3: the scans at counts 1 and 2 stay on the page, and the
            // scan at count 3 pops back. The counter is then incremented to 4 after the pop.
            if (ItemsScanned < ProcessModel.Quantity)
            {
                // Clear serial number and stay on page to scan multiple items
                SerialNumber = string.Empty;
                // Re-initialises with the same ProcessModel so the page is ready for the next
                // unit.
                this.Init(ProcessModel);
                Core.Navigation.NotifySamePageRebound();
            }
            else
            {
                // All items scanned, return to Overview
                await CoreMethods.PopPageModel(ProcessModel);
            }

            ItemsScanned++; // Increment for next item
        }

        public override bool CanContinue(object param)
        {
            // Continue needs a serial, plus a batch when the item requires one.
            return !string.IsNullOrEmpty(SerialNumber) && !ProcessModel.ItemInfo.BatchNumber.IsRequiredAndEmpty;
        }

        public IVelnovioCommand FinishScanningCommand
        {
            // Created on first use and always executable.
            get => _finishScanningCommand ?? (_finishScanningCommand = new VelnovioTaskCommand(arg => FinishScanningAndClose(), arg => true, this));
        }

        /// <summary>
        /// Lets the user leave before the requested count is reached, keeping the scans made so
        /// far, but only after confirming.
        /// </summary>
        private async Task FinishScanningAndClose()
        {
            if (!await Core.Alerts.ContinueCancel(VelnovioMobileResource.SerialNumber_FinishScanning_Title, VelnovioMobileResource.SerialNumber_FinishScanning))
            {
                return;
            }

            await CoreMethods.PopPageModel(ProcessModel);
        }

        public string SerialNumber
        {
            get => ProcessModel.ItemInfo.SerialNumber.Value;
            // Writes through to ProcessModel.ItemInfo, so the value is also what
            // HandleAddScannedItemWithQuantity maps from.
            set
            {
                ProcessModel.ItemInfo.SerialNumber.Value = value;
                RaisePropertyChanged();
                ChangeContinueCanExecute();
            }
        }

        public string BatchNumber
        {
            get => ProcessModel.ItemInfo.BatchNumber.Value;
            set
            {
                ProcessModel.ItemInfo.BatchNumber.Value = value;
                RaisePropertyChanged();
                ChangeContinueCanExecute();
            }
        }

        public DateTime? BestBeforeDate
        {
            get => ProcessModel.ItemInfo.BestBeforeDate?.Value;
            set
            {
                ProcessModel.ItemInfo.BestBeforeDate.Value = value;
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
                // The ItemsScannedCount setter ignores its value and only raises its change
                // notification, so the "n/total" text refreshes whenever the count changes.
                ItemsScannedCount = string.Empty;
            }
        }

        public string ItemsScannedCount
        {
            get => $"{_itemsScanned}/{ProcessModel.Quantity}";
            set => RaisePropertyChanged();
        }

        /// <summary>
        /// Maps the current ProcessModel into a scanned item with the given quantity and records it
        /// on ProcessModel; it always returns null.
        /// </summary>
        private ValidationResult HandleAddScannedItemWithQuantity(int quantity)
        {
            ScannedItemModel scannedItem = _mapper.Map<ScannedItemModel>(ProcessModel);
            scannedItem.Quantity = quantity;
            var quantityAfter = ProcessModel.Quantity;
            var pendingQty = ProcessModel.GetCurrentPendingQuantity(scannedItem.Key);
            ProcessModel.AddScannedItem(scannedItem);
            return null;
        }

        private BinItemQuantityResultDto ValidateSerialAndBatchManagementAndReturnMatch(
            IEnumerable<BinItemQuantityResultDto> currentBinContents,
            OptionalField<string> serialNumber,
            OptionalField<string> batchNumber,
            OptionalField<DateTime?> bestBeforeDate,
            bool allowPartialMatch = false)
        {
            // Materialised once because the list may be searched twice.
            var currentBinItemData = currentBinContents.ToList();
            //Try to find the best match for the data that was scanned
            BinItemQuantityResultDto itemFound = currentBinItemData.FirstOrDefault(x => ValidateInventoryKey(x.InventoryKey, serialNumber, batchNumber, bestBeforeDate, false));

            //If no exact match can be found, try find something partial matches (e.g. where batch number is empty on existing item)
            if (allowPartialMatch && itemFound == null)
            {
                // Used only when exact matching finds nothing.
                itemFound = currentBinItemData.FirstOrDefault(x => ValidateInventoryKey(x.InventoryKey, serialNumber, batchNumber, bestBeforeDate, true));
            }

            return itemFound;
        }

        /// <summary>
        /// Checks only the required key parts. With allowPartialMatch, an existing entry with a
        /// blank batch accepts any entered batch, and one with no best-before date accepts any
        /// entered date. Dates are compared by day only, so times on the same day match.
        /// </summary>
        private bool ValidateInventoryKey(InventoryKey existing, OptionalField<string> serialNumber, OptionalField<string> batchNumber, OptionalField<DateTime?> bestBeforeDate, bool allowPartialMatch)
        {
            if (serialNumber.IsRequired)
            {
                if (existing.SerialNumber != serialNumber.Value)
                {
                    return false;
                }
            }

            if (batchNumber.IsRequired)
            {
                if (existing.BatchNumber != batchNumber.Value &&
                    !(allowPartialMatch && string.IsNullOrWhiteSpace(existing.BatchNumber)))
                {
                    return false;
                }
            }

            if (bestBeforeDate.IsRequired)
            {
                if (existing.BestBeforeDate?.Date != bestBeforeDate.Value?.Date)
                {
                    // Returns true at once; the best-before check is the last one, so the earlier
                    // checks have already passed.
                    if (allowPartialMatch && !existing.BestBeforeDate.HasValue)
                    {
                        return true;
                    }

                    return false;
                }
            }

            return true;
        }

        private void HandleRelocateEqualQuantity(IEnumerable<BinItemQuantityResultDto> currentBinContents)
        {
            foreach (var binItemResult in currentBinContents)
            {
                // The entry's key is copied into the item info before mapping, so ProcessModel
                // carries that entry's values when the scanned item is built.
                ProcessModel.ItemInfo.SerialNumber.Value = binItemResult.InventoryKey.SerialNumber;
                ProcessModel.ItemInfo.BatchNumber.Value = binItemResult.InventoryKey.BatchNumber;
                ProcessModel.ItemInfo.BestBeforeDate.Value = binItemResult.InventoryKey.BestBeforeDate;
                bool itemInList = IsItemInScannedItemList(binItemResult.InventoryKey);

                // Entries already scanned are skipped so they are not added twice.
                if (!itemInList)
                {
                    HandleAddScannedItemWithQuantity(1);
                }
            }
        }

        private bool IsAnyItemInScannedItemList(IEnumerable<BinItemQuantityResultDto> currentBinContents)
        {
            var isInList = false;

            foreach (var binItemResult in currentBinContents)
            {
                if (IsItemInScannedItemList(binItemResult.InventoryKey))
                {
                    return true;
                }
            }

            return isInList;
        }

        /// <summary>
        /// Matches on all four key parts by plain equality, including the full best-before value
        /// rather than only its date part.
        /// </summary>
        private bool IsItemInScannedItemList(InventoryKey inventoryKey)
        {
            return ProcessModel.ScannedItems.FirstOrDefault(
                x => x.Key.ItemId == inventoryKey.ItemId &&
                    x.Key.SerialNumber == inventoryKey.SerialNumber &&
                    x.Key.BatchNumber == inventoryKey.BatchNumber &&
                    x.Key.BestBeforeDate == inventoryKey.BestBeforeDate) != null;
        }
    }
}
