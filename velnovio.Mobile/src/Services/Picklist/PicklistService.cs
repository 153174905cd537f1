/*
 * Drives picking on the mobile picklist. It posts put-into-box and order-line split requests
 * through the customer order client and updates the picklist model with their results. It also
 * decides how entered batch number and best-before date are checked and when to prompt for them.
 * ValidateBatchManagement needs a stock match in the current item's bin, lines the current
 * picklist line up with that batch (switching to another active line of the same item if needed),
 * and splits the line when the bin holds less than it asks for. The picklist model is shared state
 * that several methods change in place.
 */
using AutoMapper;
using velnovio.Infrastructure.Common.Standard.Dtos.Bins;
using velnovio.Infrastructure.Common.Standard.Dtos.Core;
using velnovio.Infrastructure.Common.Standard.Dtos.CustomerOrder;
using velnovio.Infrastructure.Common.Standard.Dtos.StockOperations;
using velnovio.Infrastructure.Common.Standard.Enums;
using velnovio.MobileShared.Core.Models;
using velnovio.MobileShared.Helpers;
using velnovio.MobileShared.Models.Common;
using velnovio.MobileShared.ServiceClient.Interfaces;
using velnovio.MobileShared.Services.BatchManagement;
using velnovio.MobileShared.Services.Picklist;
using velnovio.MobileShared.Resources;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace velnovio.Mobile.Services.Picklist
{
    public class PicklistService : IPicklistService
    {
        private readonly ICustomerOrderServiceClient _customerOrderServiceClient;
        private readonly Lazy<IBatchManagementService> _batchManagementService;
        private readonly IMapper _mapper;

        public PicklistService(ICustomerOrderServiceClient customerOrderServiceClient,
            Lazy<IBatchManagementService> batchManagementService,
            IMapper mapper)
        {
            _customerOrderServiceClient = customerOrderServiceClient;
            _batchManagementService = batchManagementService;
            _mapper = mapper;
        }

        public async Task<BoxModel> PutIntoBox(PutIntoBoxModel putIntoBoxModel)
        {
            // Zero or negative quantities are rejected before any request is sent.
            if (putIntoBoxModel.Quantity <= 0)
            {
                throw new ArgumentException("Quantity must be bigger than 0.");
            }

            PutIntoBoxDto dto = new PutIntoBoxDto
            {
                PicklistId = putIntoBoxModel.PicklistId,
                SerialNumber = putIntoBoxModel.SerialNumber,
                FromBox = putIntoBoxModel.FromBox ?? 0,
                ToBox = putIntoBoxModel.ToBox ?? 0,
                BinId = putIntoBoxModel.BinId,
                Quantity = putIntoBoxModel.Quantity,
                StockOperationReason = putIntoBoxModel.StockOperationReason ?? "velnovio Mobile",
                BatchNumber = putIntoBoxModel.BatchNumber,
                BestBeforeDate = putIntoBoxModel.BestBeforeDate?.Date,
                ItemId = putIntoBoxModel.ItemId,
                Barcode = putIntoBoxModel.Barcode,
                TransportBinId = putIntoBoxModel.TransportBinId ?? 0,
            };

            // A transport bin of 0 means none was given. Otherwise the log fields are set,
            // replacing the caller's reason or the default.
            if (dto.TransportBinId != 0)
            {
                AddDataForInvBinItemLog(putIntoBoxModel.PicklistId, dto);
            }

            PutIntoBoxResultDto putIntoBoxResult = await _customerOrderServiceClient.PutIntoBox(putIntoBoxModel.OrderlineId, dto);
            return _mapper.Map<BoxModel>(putIntoBoxResult);
        }

        private void AddDataForInvBinItemLog(int picklistId, PutIntoBoxDto dto)
        {
            // Marks the stock movement as a mobile pick with a transport bin. The reason text is
            // formatted from a resource using the picklist id.
            dto.Application = StockMovementOperationsApplicationEnum.Mobile;
            dto.Operation = StockMovementOperationsEnum.PicklistPickWithTransportBin;
            dto.StockOperationReason = string.Format(VelnovioMobileResource.TransportBin_Reason, picklistId);
        }

        public async Task<PicklistItemModel> SplitOrderLine(IPicklistModelBase picklist, int quantityToPick, bool insertInsteadOfAppend = false)
        {
            SplitOrderLineDto splitOrderLineDto = new SplitOrderLineDto
            {
                NewQuantity = quantityToPick,
                PicklistId = picklist.CurrentItem.PicklistId,
                BinId = picklist.CurrentItem.InMultipleBins ? (int?)null : picklist.CurrentItem.Bin.Id
            };

            PicklistItemModel splitResult = await SplitOrderLine(picklist.CurrentItem, splitOrderLineDto);
            // When the server returns no split, the picklist model is left untouched.
            if (splitResult == null)
            {
                return null;
            }

            // insertInsteadOfAppend is passed to the model to decide where the new line is placed.
            picklist.UpdatePicklistItems(splitResult, insertInsteadOfAppend);
            return splitResult;
        }

        private async Task<PicklistItemModel> SplitOrderLine(PicklistItemModel itemToSplit, SplitOrderLineDto splitOrderLineDto)
        {
            SplitOrderLineResultDto splitResult = await _customerOrderServiceClient.Split(itemToSplit.OrderlineId, splitOrderLineDto);
            if (splitResult == null)
            {
                return null;
            }

            // The new line is a deep copy that carries the remainder. With 10 to pick and
            // NewQuantity 4, it gets 6 and the server's new order line id. The original line's
            // quantity is not changed here.
            PicklistItemModel newItem = itemToSplit.DeepClone();
            newItem.QuantityToPick = newItem.QuantityToPick - splitOrderLineDto.NewQuantity;
            newItem.OrderlineId = splitResult.NewOrderLineId;

            return newItem;
        }

        public void MarkCurrentItemAsDeleted(IPicklistModelBase picklist, BoxModel box, int quantityToPick)
        {
            // The box and picked count are stored on the current item before it is taken off the
            // picklist.
            picklist.CurrentItem.Box = box;
            picklist.CurrentItem.QuantityPicked = quantityToPick;
            picklist.RemoveCurrentItemFromPicklist();
        }

        public async Task<InventoryKey> ValidateBatchManagement(IPicklistModelBase picklist,
            OptionalField<string> batchNumber,
            OptionalField<DateTime?> bestBeforeDate)
        {
            // Partial matches are accepted at this stage. When the bin's stock has no match, the
            // method returns null and leaves the picklist as is.
            BinItemQuantityResultDto match = _batchManagementService.Value.ValidateBatchManagementAndReturnMatch(picklist.CurrentItem.CurrentItemBinStockInformation, batchNumber, bestBeforeDate, allowPartialMatch: true);
            if (match == null)
            {
                return null;
            }

            // An exact match on the current line or another line is tried first, and a partial
            // match only if that fails. If neither works and the bin holds less than the line asks
            // for, the line is split. For example, with 10 to pick and a match of 4, a new line
            // for 6 is inserted and the current line drops to 4.
            if (!ValidateCurrentItemBatchManagementOrSwitchItem(picklist, batchNumber, bestBeforeDate, allowPartialMatch: false)
                && !ValidateCurrentItemBatchManagementOrSwitchItem(picklist, batchNumber, bestBeforeDate, allowPartialMatch: true)
                && match.Quantity < picklist.CurrentItem.QuantityToPick)
            {
                // The current line is only reduced to the matched quantity when the split
                // returns a result.
                if (await SplitOrderLine(picklist, match.Quantity, insertInsteadOfAppend: true) != null)
                {
                    picklist.CurrentItem.QuantityToPick = match.Quantity;
                }
            }

            // The key is built from the entered values. CurrentItem may now be a switched-to line
            // with the same item id.
            return new InventoryKey(picklist.CurrentItem.ItemInfo.Id, batchNumber.Value, bestBeforeDate.Value);
        }

        private bool ValidateCurrentItemBatchManagementOrSwitchItem(IPicklistModelBase picklist,
            OptionalField<string> batchNumber,
            OptionalField<DateTime?> bestBeforeDate,
            bool allowPartialMatch)
        {
            // The entered values are checked against the current line's own batch data first.
            InventoryKey existingInventoryKey = new InventoryKey(picklist.CurrentItem.ItemInfo.Id, picklist.CurrentItem.ItemInfo.BatchNumber.Value, picklist.CurrentItem.ItemInfo.BestBeforeDate.Value);
            if (_batchManagementService.Value.ValidateInventoryKey(existingInventoryKey, batchNumber, bestBeforeDate, allowPartialMatch))
            {
                return true;
            }

            // Captured before any switch so it can be restored afterwards.
            int quantityPicked = picklist.CurrentItem.QuantityPicked;
            // Only other active lines of the same item are candidates. A line whose key matches
            // but whose switch fails is passed over, and the search goes on.
            foreach (PicklistItemModel pickedItemMatch in picklist.ItemsActive.Where(x => x != picklist.CurrentItem && x.ItemInfo.Id == picklist.CurrentItem.ItemInfo.Id))
            {
                InventoryKey pickedItemMatchKey = new InventoryKey(pickedItemMatch.ItemInfo.Id, pickedItemMatch.ItemInfo.BatchNumber.Value, pickedItemMatch.ItemInfo.BestBeforeDate.Value);
                if (_batchManagementService.Value.ValidateInventoryKey(pickedItemMatchKey, batchNumber, bestBeforeDate, allowPartialMatch)
                    && picklist.SwitchItemOnPicklist(pickedItemMatch))
                {
                    // Reset quantity picked because it was overwritten with the quantity picked of the first item that doesn't have 
                    // matching inventory key
                    picklist.CurrentItem.QuantityPicked = quantityPicked;

                    return true;
                }
            }

            return false;
        }

        public async Task<bool> ShouldDisplayBatchManagement(IPicklistModelBase picklist, bool gs1Scanned)
        {
            // Items that need no batch data never get the prompt.
            if (await _batchManagementService.Value.RequiresBatchManagementData(picklist.CurrentItem.ItemInfo))
            {
                BinItemQuantityResultDto stockInformationMatch = null;
                if (gs1Scanned)
                {
                    // For a GS1 scan, the key already on the current line is checked against the
                    // bin stock, with the required flags taken from the item info.
                    OptionalField<string> batchNumber = new OptionalField<string>(picklist.CurrentItem.InventoryKey.BatchNumber, picklist.CurrentItem.ItemInfo.BatchNumber.IsRequired);
                    OptionalField<DateTime?> bestBeforeDate = new OptionalField<DateTime?>(picklist.CurrentItem.InventoryKey.BestBeforeDate, picklist.CurrentItem.ItemInfo.BestBeforeDate.IsRequired);
                    stockInformationMatch = _batchManagementService.Value.ValidateBatchManagementAndReturnMatch(picklist.CurrentItem.CurrentItemBinStockInformation, batchNumber, bestBeforeDate, allowPartialMatch: true);
                    if (stockInformationMatch == null)
                    {
                        // There no matches in bin for same batch number and best before date and the barcode is gs1 barcode
                        // show batch management prompt
                        return true;
                    }
                }
 
                // Without gs1 barcode, if there are more than one item entries in the bin OR
                // there is no match in the inventory for batch number and best before date
                // show batch management prompt
                if ((!gs1Scanned && (picklist.CurrentItem.CurrentItemBinStockInformation.Count() > 1 || !picklist.CurrentItem.InventoryKey.HasRequiredData(picklist.CurrentItem.ItemInfo.BatchNumber.IsRequired, picklist.CurrentItem.ItemInfo.BestBeforeDate.IsRequired)))
                    || stockInformationMatch != null && !stockInformationMatch.InventoryKey.HasRequiredData(picklist.CurrentItem.ItemInfo.BatchNumber.IsRequired, picklist.CurrentItem.ItemInfo.BestBeforeDate.IsRequired))
                {
                    // Reached without a GS1 scan when the bin holds several stock entries or the
                    // line's key lacks required data. With a GS1 scan it is reached when the
                    // matched stock key lacks required data. Because && binds tighter than ||,
                    // that second case needs a match.
                    return true;
                }
            }

            // Also reached for a GS1 match whose key is complete, or without GS1 when the bin has
            // one stock entry and the line's key is complete.
            return false;
        }
    }
}
