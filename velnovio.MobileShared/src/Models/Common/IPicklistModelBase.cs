/*
 * Contract for a picklist that is worked through one item at a time. CurrentItem is the position
 * within Items: NextItemOnPicklist and SwitchItemOnPicklist move it, RemoveCurrentItemFromPicklist
 * drops the current item, and UpdatePicklistItems appends a new item or inserts it when
 * insertInsteadOfAppend is true. ItemsActive is exposed separately from the full Items list.
 * IsLastItem and ShouldItemBeSplit describe the current item, so read them again after every move
 * or removal.
 */
namespace velnovio.MobileShared.Models.Common
{
    using System.Collections.Generic;

    /// <summary>
    /// A base class for picklist model types.
    /// </summary>
    public interface IPicklistModelBase
    {
        PicklistItemModel CurrentItem { get; }

        int Id { get; }

        string BinGroup { get; }

        IList<PicklistItemModel> Items { get; }

        IEnumerable<PicklistItemModel> ItemsActive { get; }

        void RemoveCurrentItemFromPicklist();

        bool IsLastItem { get; }

        /// <summary>
        /// Returns whether the current item should be split into two steps - relocation from <see cref="PicklistItemModel.SourceBin"/> a
        /// <see cref="PicklistItemModel.BufferBin"/> and then <see cref="PicklistItemModel.BufferBin"/> to <see cref="PicklistItemModel.SourceBin"/>
        /// </summary>
        bool ShouldItemBeSplit { get; }

        bool NextItemOnPicklist(bool findUnscanned = false);

        /// <summary>
        /// Updates all items in picklist points to the same bin as <see cref="PicklistItemModel.SourceBin"/>
        /// </summary>
        void UpdatePicklistItems(PicklistItemModel newItem, bool insertInsteadOfAppend = false);

        /// <summary>
        /// Switches to previous or next item on picklist, based on <see cref="NextItemOnPicklist"/> result
        /// </summary>
        /// <returns><c>true</c> if succesfully switched,<c>false</c>in case of error or final step</returns>
        bool SwitchItemOnPicklist(PicklistItemModel item);
    }
}
