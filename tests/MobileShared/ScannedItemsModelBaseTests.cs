/*
 * Tests how the scanned items model merges scans and derives totals and flags. Scans with the same
 * item and batch add up in one entry. The removed flag turns on when the last scanned entry leaves
 * the list and off at the next scan.
 */
using velnovio.Infrastructure.Common.Standard.Dtos.Core;
using velnovio.MobileShared.Models.Common;
using Xunit;

namespace velnovio.Tests.MobileShared
{
    public class ScannedItemsModelBaseTests
    {
        /// <summary>
        /// An empty subclass gives the tests an instance of the base model.
        /// </summary>
        private class ScannedItems : ScannedItemsModelBase
        {
        }

        private static ScannedItemModel Item(int itemId, string batch, int quantity)
        {
            return new ScannedItemModel { Key = new InventoryKey(itemId, batch, null), Quantity = quantity };
        }

        [Fact]
        public void TheSameItemAndBatchAddsToThePendingQuantity()
        {
            var model = new ScannedItems();
            model.AddScannedItem(Item(1, "B1", 4));
            model.AddScannedItem(Item(1, "B1", 3));
            model.AddScannedItem(Item(1, "B2", 2));
            model.AddScannedItem(Item(2, null, 5));

            // Both B1 scans of item 1 merge into one entry of 7, which leaves three entries. The
            // total is 4 + 3 + 2 + 5 = 14, there are two distinct item ids, and the last scan's
            // quantity is 5.
            Assert.Equal(3, model.ScannedItems.Count);
            Assert.Equal(7, model.GetCurrentPendingQuantity(new InventoryKey(1, "B1", null)));
            Assert.Equal(14, model.ScannedItemsTotal);
            Assert.Equal(2, model.GetCountOfAllItems);
            Assert.Equal(5, model.LastScannedItemQuantity);
        }

        [Fact]
        public void RemovingTheLastScannedItemIsFlaggedUntilTheNextScan()
        {
            var model = new ScannedItems();
            model.AddScannedItem(Item(1, null, 1));
            model.AddScannedItem(Item(2, null, 1));

            // Removing the first entry leaves item 2, the last scanned one, so the flag stays off.
            // Clear then removes item 2, and the flag comes on.
            model.ScannedItems.RemoveAt(0);
            Assert.False(model.LastScannedItemRemovedFlag);

            model.ScannedItems.Clear();
            Assert.True(model.LastScannedItemRemovedFlag);

            model.AddScannedItem(Item(3, null, 1));
            Assert.False(model.LastScannedItemRemovedFlag);
        }
    }
}
