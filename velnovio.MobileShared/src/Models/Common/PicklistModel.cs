using System;
using System.Collections.Generic;
using System.Linq;
using AutoMapper;
using velnovio.Infrastructure.Common.Standard.Core;
using velnovio.Infrastructure.Common.Standard.Dtos.Picklist;
using velnovio.Infrastructure.Common.Standard.Enums;
using velnovio.MobileShared.Services.VelnovioSettings;

namespace velnovio.MobileShared.Models.Common
{
    /// <summary>
    /// Picklist that is stepped through one item at a time. Navigation wraps around the item list
    /// and skips items marked Deleted.
    /// </summary>
    public class PicklistModel : PicklistModelBase
    {
        private BinModel _nextBin;
        private PicklistItemModel _NextPicklistItem;

        private int _currentItemIndex;

        public PicklistModel(int id, bool isOneScanShipping, IList<PicklistDetailDto> items,
            bool excludeSplitPicklists, string binGroup, int index = 0, bool isBoxPhysicallyFullEnabled = false, string transportBin = "")
            : base(id, isOneScanShipping, items, excludeSplitPicklists, binGroup, isBoxPhysicallyFullEnabled)
        {
            // Throws on an empty item list, so a picklist must arrive with at least one detail.
            OrdersOnPicklist = items.First().OrdersOnPicklist;

            // An index past the end is clamped to the last item. A negative index is kept as
            // given.
            _currentItemIndex = items.Count > index ? index : items.Count - 1;

            // if transportBin is not empty string, set SelectedTransportBin and OnTransportBin to true
            if (string.IsNullOrEmpty(transportBin) == false)
            {
                SelectedTransportBin = transportBin;
                OnTransportBin = true;
            }
            
            // if item on index is already scanned, move index to next non-scanned item, unless there is no such item -> do not change index to keep page number consistent
            if (index < items.Count && index >= 0 && Items[index].PickedStatus != null)
            {
                // Takes the first unscanned item in list order, not the first one after the index.
                // The base constructor sorts scanned items ahead of unscanned ones.
                var firstUnscannedIndex = Items.ToList().FindIndex(x => x.PickedStatus == null);
                if (firstUnscannedIndex != -1)
                {
                    _currentItemIndex = firstUnscannedIndex;
                    // Set directly so that SwitchItem below sees no change of reference and does
                    // not raise CurrentItemChanged a second time.
                    _currentItem = Items[firstUnscannedIndex];
                }
            }
            // Runs even when the index did not move, because it fills NextBin and raises the page
            // notifications.
            SwitchItem(_currentItemIndex);
        }

        /// <summary>
        /// Bin of next item. This bin was not scanned and is not certain.
        /// </summary>
        public BinModel NextBin
        {
            get { return _nextBin; }
            private set
            {
                if (!ReferenceEquals(_nextBin, value))
                {
                    _nextBin = value;
                    OnPropertyChanged(nameof(NextBin));
                }
            }
        }

        /// <summary>
        /// This also holds when every other item is deleted, because FindNextIndex then returns -1.
        /// </summary>
        public override bool IsLastItem => _nextItemIndex == -1;

        /// <summary>
        /// Holds for an empty list, and only once the current item is deleted too.
        /// </summary>
        public bool AllItemsScanned => Items.All(x => x.Deleted);

        /// <summary>
        /// Switch currently visible item to next one on picklist. If items are deleted (split not whole quantity),
        /// visibility switch to next non-deleted item.
        /// </summary>
        public override bool NextItemOnPicklist(bool findUnscanned = false)
        {
            var resultNextIndex = FindNextIndex(_currentItemIndex, findUnscanned: findUnscanned);
            return SwitchItem(resultNextIndex);
        }

        public PicklistItemModel NextPicklistItem
        {
            get { return _NextPicklistItem; }
            private set
            {
                _NextPicklistItem = value;
                OnPropertyChanged("NextPicklistItem");
            }
        }

        public void SetNextItem()
        {
            var resultNextIndex = FindNextIndex(_currentItemIndex);

            // Leaves the previous NextPicklistItem in place rather than clearing it.
            if (resultNextIndex == -1)
                //indicate to PicklistPickingViewModel that there is no more items
                return;

            NextPicklistItem = Items[resultNextIndex];
        }

        /// <summary>
        /// Switch currently visible item to next/previous one on picklist. If items are deleted (split not whole quantity),
        /// visibility switch to next non-deleted item.
        /// </summary>
        /// <param name="direction"></param>
        /// <returns></returns>
        public bool SwitchItemOnPicklist(DirectionEnum direction)
        {
            var resultNextIndex = FindNextIndex(_currentItemIndex, direction);
            return SwitchItem(resultNextIndex);
        }

        /// <summary>
        /// Switch currently visible item to selected item object.
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public override bool SwitchItemOnPicklist(PicklistItemModel item)
        {
            var index = GetItemIndex(item);
            return SwitchItem(index);
        }

        /// <summary>
        /// Switch item shown on page to next/prev one. 
        /// </summary>
        /// <param name="index"></param>
        /// <returns>Index was valid, item changed</returns>
        private bool SwitchItem(int index)
        {
            // -1 is the "no next item" result of FindNextIndex and GetItemIndex. The current item
            // stays unchanged.
            if (index == -1)
            {
                return false;
            }

            _currentItemIndex = index;
            CurrentItem = Items[_currentItemIndex];
            UpdateNextBin();
            // Page numbers depend on the current item's position among the active items, so they
            // are re-raised on every switch.
            OnPropertyChanged(nameof(PageCurrent));
            OnPropertyChanged(nameof(PageCount));
            return true;
        }

        /// <summary>
        /// Find index of next item on picklist.
        /// </summary>
        /// <param name="index">Start index</param>
        /// <param name="direction">Direction of traverse through list</param>
        /// <param name="findUnscanned">
        /// If focus on picklist jump from current item to next non scanned item. If such item does not exist go to next/prev index. 
        /// Used in one scan shipping.
        /// </param>
        /// <returns></returns>
        private int FindNextIndex(int index, DirectionEnum direction = DirectionEnum.Forward, bool findUnscanned = false)
        {
            // if all item other than current are deleted, there is no next item
            if (Items.Where(x => x != CurrentItem).All(x => x.Deleted))
            {
                return -1;
            }

            switch (direction)
            {
                case DirectionEnum.Forward:
                    index++;
                    break;
                case DirectionEnum.Backward:
                    index--;
                    break;
            }

            // Wraps in both directions. With 5 items, index -1 becomes (−1 % 5 + 5) % 5 = 4, and
            // index 5 becomes 0.
            index = (index % Items.Count + Items.Count) % Items.Count;

            // current item was not yet deleted, but next one will be a deleted one
            if (Items[index].Deleted)
            {
                // The recursion ends because the check above guarantees at least one non-deleted
                // item other than the current one. findUnscanned is not passed on.
                index = FindNextIndex(index, direction);
            }
            if (findUnscanned)
            {
                if (Items[index].PickedStatus != null) // one scan shipping ignores order of bins on picklist
                {
                    // tries to find other than current and non scanned item
                    // loop around throug all items of picklist and skip current and items which are already deleted after scan
                    index = Items.Any(x => x.PickedStatus == null && !x.Deleted) ? Items.ToList().FindIndex(x => x.PickedStatus == null && !x.Deleted) : index;
                }
            }

            return index;
        }

        public override void RemoveCurrentItemFromPicklist()
        {
            // The item stays in Items. Only the Deleted flag hides it from paging and navigation.
            CurrentItem.Deleted = true;
            OnPropertyChanged(nameof(ItemCount));
            OnPropertyChanged(nameof(PageCurrent));
            OnPropertyChanged(nameof(PageCount));
        }

        protected override void UpdateNextBin()
        {
            _nextItemIndex = FindNextIndex(_currentItemIndex);

            // The cast is safe because FindNextIndex always returns a value.
            NextBin = _nextItemIndex != -1 ? Items[(int)_nextItemIndex].Bin : null;
        }

        public int? OrdersOnPicklist { get; set; }

        public event EventHandler<string> NextItemScanned;

        public void TriggerNextItemScanned(object sender, string barcode)
        {
            // Throws NullReferenceException if nothing has subscribed.
            NextItemScanned(sender, barcode);
        }

        public bool OnTransportBin { get; set; }
        public string SelectedTransportBin { get; set; }
    }
}
