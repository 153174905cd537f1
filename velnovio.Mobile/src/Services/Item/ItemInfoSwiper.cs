/*
 * Steps through the entries of one bin, one position per swipe, and returns item info for the new
 * position. The bin list is indexed once in the constructor, and each swipe moves CurrentIndex
 * within its bounds. Item info is fetched by barcode through the item service and cached by item
 * id, so a revisited position needs no second fetch.
 */
using MR.Gestures;
using velnovio.Infrastructure.Common.Standard.Dtos.Bins;
using velnovio.MobileShared.Models.Common;
using velnovio.MobileShared.Services.Item;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace velnovio.Mobile.Services.Item
{
    public class ItemInfoSwiper
    {
        /// <summary>
        /// Maps each position in the bin list to its entry and is fixed at construction. Its Count
        /// bounds CurrentIndex.
        /// </summary>
        private readonly Dictionary<int, BinItemQuantityAndPriceResultDto> _indexToBinItemMap;
        private readonly List<ItemInfoModel> _itemInfoCache;
        private readonly IItemService _itemService;

        public int CurrentIndex { get; private set; }

        public ItemInfoSwiper(ItemInfoModel startItem, IList<BinItemQuantityAndPriceResultDto> itemsInBin, IItemService itemService)
        {
            _indexToBinItemMap = itemsInBin.Select((item, index) => new { item, index }).ToDictionary(x => x.index, x => x.item);
            // The start item must appear in the bin list by ItemId, otherwise First throws
            // InvalidOperationException.
            BinItemQuantityAndPriceResultDto startingBinItem = itemsInBin.First(x => x.ItemId == startItem.Id);
            CurrentIndex = itemsInBin.IndexOf(startingBinItem);

            _itemService = itemService;
            _itemInfoCache = new List<ItemInfoModel> { startItem };
        }

        public Task<ItemInfoModel> Swipe(Direction direction)
        {
            SetNewIndex(direction);
            return GetItemInfoForCurrentIndex();
        }

        private void SetNewIndex(Direction direction)
        {
            if (direction == Direction.Left)
            {
                // A left swipe advances. At the last position, for example index 4 of 5 entries,
                // newIndex 5 fails the check and the index stays put.
                int newIndex = CurrentIndex + 1;
                if (newIndex <= _indexToBinItemMap.Count - 1)
                {
                    CurrentIndex = newIndex;
                }
            }
            else if (direction == Direction.Right)
            {
                // A right swipe goes back and stops at 0. Any other direction leaves the index
                // unchanged.
                int newIndex = CurrentIndex - 1;
                if (newIndex >= 0)
                {
                    CurrentIndex = newIndex;
                }
            }
        }

        private async Task<ItemInfoModel> GetItemInfoForCurrentIndex()
        {
            ItemInfoModel itemInfo = _itemInfoCache.FirstOrDefault(x => x.Id == _indexToBinItemMap[CurrentIndex].ItemId);
            if (itemInfo == null)
            {
                // A null result is not cached, so the same position is fetched again on the next
                // visit.
                itemInfo = await _itemService.GetItemInfo(_indexToBinItemMap[CurrentIndex].Barcode);
                if (itemInfo != null)
                {
                    _itemInfoCache.Add(itemInfo);
                }
            }

            return itemInfo;
        }
    }
}
