/*
 * Holds the items of a picklist being scanned in, built on the shared base, where items are chosen
 * directly rather than stepped through in order.
 */
using AutoMapper;
using velnovio.Infrastructure.Common.Standard.Core;
using velnovio.Infrastructure.Common.Standard.Dtos.Core;
using velnovio.Infrastructure.Common.Standard.Dtos.Picklist;
using System;
using System.Collections.Generic;
using System.Linq;

namespace velnovio.MobileShared.Models.Common
{
    public class ScanInModel : PicklistModelBase
    {
        public ScanInModel(int id, bool isOneScanShipping, IList<PicklistDetailDto> items, bool excludeSplitPicklists, string binGroup) 
            : base(id, isOneScanShipping, items, excludeSplitPicklists, binGroup)
        {
            // First throws on an empty list, so at least one detail row is needed.
            OrdersOnPicklist = items.First().OrdersOnPicklist;
        }

        /// <summary>
        /// True only when every item is deleted, and also for an empty list; because _nextItemIndex
        /// is never set here, InsertItemToNextPosition always appends.
        /// </summary>
        public override bool IsLastItem => Items.All(x => x.Deleted);

        public override void RemoveCurrentItemFromPicklist()
        {
            // Marks the item deleted but keeps it as the current item, and only the item count is
            // refreshed.
            CurrentItem.Deleted = true;
            OnPropertyChanged(nameof(ItemCount));
        }

        public override bool NextItemOnPicklist(bool findUnscanned = false)
        {
            throw new NotImplementedException("Scan-In does not support stepping through items on picklist.");
        }

        public override bool SwitchItemOnPicklist(PicklistItemModel item)
        {
            var index = GetItemIndex(item);

            // An item not in the list leaves the current item unchanged.
            if (index == -1)
            {
                return false;
            }

            CurrentItem = Items[index];
            return true;
        }

        public int? OrdersOnPicklist { get; set; }

        public event EventHandler NextItemScanned;

        public void TriggerNextItemScanned(object sender)
        {
            // Raises the event with a null argument, since no barcode is passed on here.
            NextItemScanned(sender, null);
        }
    }
}
