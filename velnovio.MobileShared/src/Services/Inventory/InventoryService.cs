/*
 * Supports stock counting in a bin: it submits counted quantities, decides whether to warn that
 * items in the bin are on an active picklist, and checks whether every item now in the bin has
 * been scanned. Both public question overloads share one private method. That method first checks
 * a setting, then applies a caller-supplied predicate to the bin's picklist items. The scan check
 * fetches bin stock from the server only when the caller supplies none.
 */
using AutoMapper;
using velnovio.Infrastructure.Common.Standard.Dtos.Bins;
using velnovio.Infrastructure.Common.Standard.Dtos.Items;
using velnovio.Infrastructure.Common.Standard.Enums;
using velnovio.MobileShared.Models.Common;
using velnovio.MobileShared.ServiceClient.Interfaces;
using velnovio.MobileShared.Services.VelnovioSettings;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace velnovio.MobileShared.Services.Inventory
{
    public class InventoryService : IInventoryService
    {
        private readonly IItemsServiceClient _itemsServiceClient;
        private readonly IBinServiceClient _binServiceClient;
        private readonly IVelnovioSettingsService _settingsService;

        public InventoryService(
            IItemsServiceClient itemsServiceClient,
            IBinServiceClient binServiceClient,
            IVelnovioSettingsService settingsService)
        {
            _itemsServiceClient = itemsServiceClient;
            _binServiceClient   = binServiceClient;
            _settingsService    = settingsService;
        }

        public Task<bool> Finish(
            BinDto bin, 
            bool isWholeBinInventory, 
            IEnumerable<ScannedItemModel> scannedItems)
        {
            // One inventory request carries the bin's name and location, a fixed reason text, and
            // one quantity line for each scanned item key.
            var dto = new InventoryDto
            {
                BinName =                       bin.Name,
                LocationCode =                  bin.LocationCode,
                Reason =                        "velnovio Mobile",
                SetRemainingItemsInBinToZero =  isWholeBinInventory,
                QuantityOperation =
                    scannedItems.Select(x => new ItemQuantityOperationDto
                    {
                        Quantity =         x.Quantity,
                        ItemId =           x.Key.ItemId,
                        Reason =           "velnovio Mobile",
                        BatchNumber =      x.Key.BatchNumber,
                        BestBeforeDate =   x.Key.BestBeforeDate
                    })
            };

            return _itemsServiceClient.PutInventory(dto);
        }

        public Task<bool> ShouldAskOngoingInventoryQuestion(int binId)
        {
            return ShouldAskOngoingInventoryQuestion(
                binId,
                (itemsOnPicklist) => itemsOnPicklist.Any(x => x.QuantityOnPicklist > 0));
        }

        public Task<bool> ShouldAskOngoingInventoryQuestion(int binId, int itemId)
        {
            return ShouldAskOngoingInventoryQuestion(
                binId,
                (itemsOnPicklist) => itemsOnPicklist.Any(x => x.InventoryKey.ItemId == itemId && x.QuantityOnPicklist > 0));
        }

        private async Task<bool> ShouldAskOngoingInventoryQuestion(
            int binId,
            System.Func<IEnumerable<PicklistItemResultDto>, bool> checkExpression)
        {
            // When the setting is on, no question is asked and the bin is never queried.
            var alertDisabled = await _settingsService.GetValueAsBool(VelnovioDbSettingsEnum.PERFORM_INVENTORY_WITHOUT_ONGOING_INVENTORY_PROMPT);
            if (alertDisabled)
            {
                return false;
            }
            // A null response becomes an empty list, so the predicate sees no items and Any
            // returns false.
            var result = await _binServiceClient.GetItemInfo(binId) ?? new List<PicklistItemResultDto>();

            return checkExpression(result);
        }

        public async Task<bool> AreAllCurrentItemsScanned(BinDto bin, ICollection<ScannedItemModel> scannedItems, IEnumerable<BinItemQuantityResultDto> currentBinContents = null)
        {
            // Stock is fetched only when currentBinContents is null, and a null server response
            // becomes empty. All over an empty sequence returns true, so an empty bin counts as
            // fully scanned.
            currentBinContents = currentBinContents ?? await _binServiceClient.GetStockInformation(bin.LocationCode, bin.Name) ?? Enumerable.Empty<BinItemQuantityResultDto>();

            // Each bin entry needs a scanned item whose key Equals its InventoryKey, while extra
            // scanned items are ignored. For example, a bin holding A and B with only A scanned
            // gives false.
            return currentBinContents.All(x => scannedItems.Any(scanned => scanned.Key.Equals(x.InventoryKey)));
        }
    }
}
