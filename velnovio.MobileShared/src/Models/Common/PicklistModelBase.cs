/*
 * Turns picklist detail rows into item models and tracks which one is current, for subclasses that
 * walk or scan through them. The constructor maps the rows, may merge rows depending on a setting,
 * orders them, and stores the picklist's fixed data. The current item, the active (non-deleted)
 * items and the computed page and count values all read the same Items list. Subclasses supply
 * navigation and set _nextItemIndex through UpdateNextBin, which UpdatePicklistItems and
 * InsertItemToNextPosition then rely on.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using velnovio.Infrastructure.Common.Standard.Core;
using velnovio.Infrastructure.Common.Standard.Dtos.Picklist;
using velnovio.Infrastructure.Common.Standard.Enums;
using velnovio.MobileShared.Core;
using velnovio.MobileShared.Services.VelnovioSettings;

namespace velnovio.MobileShared.Models.Common
{
    public abstract class PicklistModelBase : NotifyPropertyChangedBase, IPicklistModelBase
    {
        // Keeps track of an items index of to the next.
        protected int? _nextItemIndex { get; set; }

        protected PicklistItemModel _currentItem;
        private IList<PicklistItemModel> _items;

        public event EventHandler CurrentItemChanged;

        public abstract bool IsLastItem { get; }
        public bool ExcludeSplitPicklists { get; set; } = false;

        /// <summary>
        /// Used during putting items into boxes. Stores last created box.
        /// </summary>
        public BoxModel CurrentBox { get; set; } = null;

        public PicklistModelBase(int id, bool isOneScanShipping, IList<PicklistDetailDto> items, bool excludeSplitPicklists,
            string binGroup = null, bool isBoxPhysicallyFullEnabled = false)
        {
            var mappedItems = ServiceLocator.Instance.Resolve<AutoMapper.IMapper>().Map<IList<PicklistItemModel>>(items);
            var settingsService = ServiceLocator.Instance.Resolve<IVelnovioSettingsService>();
            // Waits for the setting's task to finish, so the constructor blocks until the value is
            // read.
            var useSerialNumbersRalsaroOnlyValue = settingsService.GetValueAsBool(VelnovioDbSettingsEnum.Galvanex_UseSerialNumbersRalsaroOnly).Result;

            if (useSerialNumbersRalsaroOnlyValue)
            {
                // Rows sharing bin, item and orderline fall into one group, with the tag check as
                // part of the key, so tagged and untagged rows never mix.
                var groupedMappedItems = mappedItems.GroupBy(x => new { x.Bin.Id, x.InventoryKey.ItemId, x.OrderlineId, HasTag = x.ItemInfo.Tags.Contains("Batch Number Unique") });
                var newItems = new List<PicklistItemModel>();
                foreach (var group in groupedMappedItems)
                {
                    if(group.Key.HasTag == true)
                    {
                        // The first row of a tagged group stands for the whole group, and its own
                        // serial and batch values are cleared. Example: three tagged rows for one
                        // bin, item and orderline become one item with QuantityToPick 3, since the
                        // count of rows is used, not their summed quantities.
                        var firstItem = group.First();
                        firstItem.QuantityToPick = group.Count();
                        firstItem.ItemInfo.SerialNumber.Value = String.Empty;
                        firstItem.ItemInfo.BatchNumber.Value = String.Empty;
                        firstItem.InventoryKey.SerialNumber = String.Empty;
                        firstItem.InventoryKey.BatchNumber = String.Empty;
                        newItems.Add(firstItem);
                    }
                    else
                    {
                        // Untagged rows are kept one by one, unchanged.
                        foreach (var item in group)
                        {
                            newItems.Add(item);
                        }
                    }
                }
                mappedItems = newItems;
            }

            // The default comparer sorts null lowest, so descending order puts items that already
            // have a PickedStatus ahead of the unpicked ones.
            Items = mappedItems.OrderByDescending(x => x.PickedStatus == null ? null : x.PickedStatus).ToList();
            Id = id;
            BinGroup = binGroup;
            IsOneScanShipping = isOneScanShipping;
            // An empty list leaves the default status, since FirstOrDefault returns null.
            PickingStatus = items.FirstOrDefault()?.PickingStatus ?? default(PicklistPickingProgressEnum);
            ExcludeSplitPicklists = excludeSplitPicklists;
            IsBoxPhysicallyFullEnabled = isBoxPhysicallyFullEnabled;
        }

        public int Id { get; }
        public string BinGroup { get; }
        /// <summary>
        /// Counts only non-deleted items, so removing an item shrinks the page count.
        /// </summary>
        public int PageCount => Items.Count(x => !x.Deleted);
        /// <summary>
        /// One-based position of the current item among active items; it is 0 when the current item
        /// is deleted or not in the list.
        /// </summary>
        public int PageCurrent => ItemsActive.ToList().FindIndex(x => x == CurrentItem) + 1;
        public IList<PicklistItemModel> Items {
            get { return _items; }
            private set
            {
                _items = value;
                OnPropertyChanged(nameof(Items));
            }
        }

        public IEnumerable<PicklistItemModel> ItemsActive => Items.Where(item => !item.Deleted);
        /// <summary>
        /// Counts distinct bin and item pairs, so two active rows for the same item in the same bin
        /// count as 1.
        /// </summary>
        public int ItemCount => ItemsActive.GroupBy(i => new { BinId = i.Bin.Id, ItemId = i.ItemInfo.Id }).Count();

        public PicklistItemModel CurrentItem
        {
            get { return _currentItem; }
            set
            {
                // Assigning the same instance again raises neither the property change nor
                // CurrentItemChanged.
                if (!object.ReferenceEquals(_currentItem, value))
                {
                    _currentItem = value;
                    OnPropertyChanged(nameof(CurrentItem));
                    CurrentItemChanged?.Invoke(this, null);
                }
            }
        }

        public PicklistPickingProgressEnum PickingStatus { get; set; }

        /// <summary>
        /// Add a new item (created by splitting) to the list of picklist items
        /// </summary>
        /// <param name="picklistItemModel"></param>
        private void InsertItemToNextPosition(PicklistItemModel picklistItemModel)
        {
            // Without a computed next position, or on the last item, the new item goes to the end.
            if (IsLastItem || !_nextItemIndex.HasValue)
            {
                AppendItem(picklistItemModel);
            }
            else
            {
                // Inserting at the next item's index puts the new item directly after the current
                // one and shifts the old next item back by one.
                Items.Insert(_nextItemIndex.Value, picklistItemModel);
            }
            
            // picklist was resoreced with quantity-to-pick decreased by 1
            // we need to increase count as it shows 0 though there is still work to do
            OnPropertyChanged(nameof(ItemCount));
        }

        /// <summary>
        /// Add a new item (created by splitting) to the end of list of picklist items
        /// </summary>
        /// <param name="picklistItemModel"></param>
        private void AppendItem(PicklistItemModel picklistItemModel)
        {
            Items.Add(picklistItemModel);
        }

        /// <summary>
        /// Update an item and insert a new one
        /// </summary>
        /// <param name="newItem"></param>
        /// <param name="insertInsteadOfAppend">Whether to insert the new item into the next position or Append it at the end</param>
        public void UpdatePicklistItems(PicklistItemModel newItem, bool insertInsteadOfAppend = false)
        {
            // Resection
            if (newItem != null && ShouldItemBeSplit)
            {
                // Other active items on the current item's orderline are moved to the new item's
                // orderline id.
                foreach(var item in GetItemsOnSameOrderline)
                {
                    item.OrderlineId = newItem.OrderlineId;
                }
            }

            // A null item or one with zero or negative quantity is not added, but the next bin is
            // still refreshed below.
            if (newItem?.QuantityToPick > 0)
            {
                if (insertInsteadOfAppend)
                {
                    InsertItemToNextPosition(newItem);
                }
                else
                {
                    AppendItem(newItem);
                }
            }
            // The list may have changed, so the next index and bin are computed again.
            UpdateNextBin();
        }

        public bool ShouldItemBeSplit => GetItemsOnSameOrderline.Any();

        private IEnumerable<PicklistItemModel> GetItemsOnSameOrderline => Items.Where(x => x != CurrentItem && !x.Deleted && x.OrderlineId == CurrentItem.OrderlineId);

        public bool IsOneScanShipping { get; }

        public bool IsBoxPhysicallyFullEnabled { get; set; }

        public abstract void RemoveCurrentItemFromPicklist();

        public abstract bool NextItemOnPicklist(bool findUnscanned = false);

        public abstract bool SwitchItemOnPicklist(PicklistItemModel item);

        protected int GetItemIndex(PicklistItemModel item)
        {
            // Returns -1 for an item not in the list; PicklistModel.SwitchItem treats -1 as no
            // switch.
            return Items.IndexOf(item);
        }

        private bool _picklistItemsOrderReversed = false;

        public bool PicklistItemsOrderReversed
        {
            get { return _picklistItemsOrderReversed; }
            set
            {
                _picklistItemsOrderReversed = value;
                OnPropertyChanged(nameof(PicklistItemsOrderReversed));
            }
        }

        public void ReversePicklistItemsOrder()
        {
            // Builds a new reversed list and raises the Items change; calling twice gives back the
            // first order and the first flag value.
            Items = Items.Reverse().ToList();
            PicklistItemsOrderReversed = !PicklistItemsOrderReversed;
        }

        /// <summary>
        /// No-op by default; PicklistModel overrides it to compute _nextItemIndex and NextBin.
        /// </summary>
        protected virtual void UpdateNextBin() { }
    }
}
