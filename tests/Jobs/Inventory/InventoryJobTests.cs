/*
 * Drives the inventory, bin inventory, item info and bin info jobs end to end. Each test starts
 * its own AppSession and logs in behind the licence check. It then feeds scripted taps, scans and
 * typed values through Execute and checks the returned screen text. Afterwards it reads the
 * session's Store to confirm the stock per bin, item and batch and the state of the shortages.
 * InBin gives those store checks one figure per bin, item and batch, however many stock rows
 * match.
 */
using System;
using System.Linq;
using velnovio.Mobile.Features.ItemInfo;
using velnovio.Tests.Support;
using VelnovioApi;
using Xunit;

namespace velnovio.Tests.Jobs.Inventory
{
    /// <summary>The inventory and information jobs, each from its programs tile, behind the licence check.</summary>
    public class InventoryJobTests
    {
        /// <summary>
        /// Sums Quantity over every Stock row matching bin, item and batch, and gives 0 when none
        /// match. A null batch matches only rows whose BatchNumber is null, so an item's batch rows
        /// are left out unless their batch is passed.
        /// </summary>
        private static int InBin(AppSession app, int binId, int itemId, string batch = null) =>
            app.Store.Stock.Where(s => s.BinId == binId && s.ItemId == itemId && s.BatchNumber == batch).Sum(s => s.Quantity);

        [Fact]
        public void ItemInventorySetsTheCountedQuantityOfItemsInTheirBins()
        {
            using var app = AppSession.Start();
            app.LoginBehindLicenceCheck();

            // Scanning the bin and then the drill barcode raises the picklist question, because
            // some of the drills in A-01-01 are reserved.
            var screen = app.Execute("tap Inventory", "scan A-01-01", "scan 4006381333931");
            Assert.Contains("This item is on an active picklist. Do you want to continue?", screen);
            screen = app.Execute("answer Continue", "type QuantityEntry 1", "enter");
            // Picklists hold 3 of the 12 drills in A-01-01, so the count cannot fall below 3.
            Assert.Contains("Active picklists reserve 3 of this item in this bin.", screen);
            // After the refusal is acknowledged, a count of 10 is accepted because it is not below
            // the 3 reserved.
            screen = app.Execute("answer OK", "type QuantityEntry 10", "enter");
            Assert.Contains("Inventory of item 4006381333931 saved.", screen);

            // A batch item goes through the batch page; the count is of that batch.
            app.Execute("scan B-01-01", "scan 4012345000016", "answer Continue", "type e1 L2402", "type p1 2027-06-30", "tap Continue");
            // The count page shows the batch's current 20 before the new count is typed.
            Assert.Contains("20\nQuantity in bin", app.Screen);
            screen = app.Execute("type QuantityEntry 18", "enter");
            Assert.Contains("Inventory of item 4012345000016 saved.", screen);

            // Bin 1 is A-01-01 and item 1 the drill, which has no batch, so the stored quantity is
            // now exactly the counted 10 in place of 12.
            Assert.Equal(10, InBin(app, 1, 1));
            // Item 5 in bin 4 (B-01-01) holds the counted batch L2402 at 18, down from 20.
            Assert.Equal(18, InBin(app, 4, 5, "L2402"));
            // The other batch, L2301, keeps its 30, so a batch count changes only the batch it was
            // made for.
            Assert.Equal(30, InBin(app, 4, 5, "L2301"));
            Assert.Empty(app.Device.Errors);
        }

        [Fact]
        public void CountingAShortageItemResolvesTheShortage()
        {
            using var app = AppSession.Start();
            // Adds a second shortage, for item 6 in bin 5, before login. The shortage list then
            // shows the glue in B-01-02 next to the bulb's shortage in A-01-02.
            app.Store.StockShortages.Add(new StockShortage { Id = 2, ItemId = 6, BinId = 5, Created = new DateTime(2025, 6, 2, 10, 0, 0), CreatedBy = "picker" });
            app.LoginBehindLicenceCheck();

            var screen = app.Execute("tap Inventory", "tap Check shortages");
            Assert.Contains("LED bulb E27 9W | 036000291452 | Bin: A-01-02 | Created on: 06/01/2025 08:30 | Created by: picker", screen);
            Assert.Contains("Glue cartridge 310 ml | 4001000000058 | Bin: B-01-02", screen);

            // A count of 0 is below the 2 bulbs that picklists reserve in A-01-02, so it is
            // refused.
            screen = app.Execute("tap LED bulb", "type QuantityEntry 0", "enter");
            Assert.Contains("Active picklists reserve 2 of this item in this bin.", screen);
            screen = app.Execute("answer OK", "type QuantityEntry 20", "enter");
            Assert.Contains("Inventory of item 036000291452 saved.", screen);
            // Once saved, the counted bulb's row leaves the shortage list.
            Assert.DoesNotContain("LED bulb", screen);

            // The glue is batch managed: the batch page comes before the count.
            screen = app.Execute("tap Glue cartridge", "type e1 G-77", "tap Continue", "type QuantityEntry 12", "enter");
            // After the glue is counted, no open shortage is left and the list shows no data.
            Assert.Contains("== Check shortages ==\nNo data", screen);

            Assert.All(app.Store.StockShortages, s => Assert.True(s.Resolved));
            // Bin 2 is A-01-02 and item 3 the bulb; the stored quantity equals the count of 20.
            Assert.Equal(20, InBin(app, 2, 3));
            // The glue's count lands on the batch typed on the batch page, G-77.
            Assert.Equal(12, InBin(app, 5, 6, "G-77"));
        }

        [Fact]
        public void BinInventoryReplacesTheBinsContentsWithTheCount()
        {
            using var app = AppSession.Start();
            app.LoginBehindLicenceCheck();

            var screen = app.Execute("tap Bin inventory", "scan A-01-02");
            Assert.Contains("There are active picklists for this bin. Do you want to continue?", screen);
            // The quantity field is filled before the barcode scan, so the scan records 1 bulb.
            screen = app.Execute("answer Continue", "type QuantityEntry 1", "enter", "scan 036000291452", "tap Finish inventory");
            // Picklists hold 2 of the bulbs: a count of 1 is refused.
            Assert.Contains("Invalid quantity.", screen);

            // The earlier 1 bulb stays in the scanned list after the refusal, so adding 19 gives
            // the 20 shown. The 90 cable ties (item 9) are entered the same way.
            app.Execute("answer OK", "type QuantityEntry 19", "enter", "scan 036000291452",
                "type QuantityEntry 90", "enter", "scan 4001000000089", "enter");
            screen = app.Execute("scan 4006381333931");
            // The drill is not stocked in A-01-02, so the app asks before adding it to this bin's
            // count.
            Assert.Contains("This item is not in the bin. Do you want to continue?", screen);
            screen = app.Execute("answer Continue", "tap Scanned items");
            Assert.Contains("[r1] LED bulb E27 9W | Quantity | 20\n", screen);
            Assert.Contains("[r2] Cable ties 200 mm (100 pcs) | Quantity | 90\n", screen);
            Assert.Contains("[r3] Cordless drill 18V | Quantity | 1\n", screen);

            // Scanning the bin again finishes the count.
            screen = app.Execute("back", "scan A-01-02");
            // Scanning the counted bin a second time saves the whole count.
            Assert.Contains("Inventory of bin A-01-02 saved.", screen);
            // The focus star returns to the now empty bin field, ready for the next bin.
            Assert.Contains("BinEntry:  *", screen);

            // The stored quantities in A-01-02 now equal the counts: 20 bulbs, 90 cable ties and 1
            // drill.
            Assert.Equal(20, InBin(app, 2, 3));
            Assert.Equal(90, InBin(app, 2, 9));
            Assert.Equal(1, InBin(app, 2, 1));
            // The bin count also resolves the bulb's open shortage in A-01-02, as the item count
            // does in the shortage test.
            Assert.True(app.Store.StockShortages.Single(s => s.BinId == 2 && s.ItemId == 3).Resolved);
        }

        [Fact]
        public void ItemInfoShowsTheItemAndItsBinsByLocationAndOpensABinsInfo()
        {
            using var app = AppSession.Start();
            app.LoginBehindLicenceCheck();

            // An unknown barcode is answered with a message; after OK, the next code is typed into
            // the barcode field and entered.
            var screen = app.Execute("tap Item info", "scan 0000000");
            Assert.Contains("Item not found.", screen);
            screen = app.Execute("answer OK", "type BarcodeEntry 4006381333931", "enter");
            Assert.Contains("[t1] tab: General *", screen);
            Assert.Contains("Cordless drill 18V\nItem name\n4006381333931", screen);

            screen = app.Execute("tap Used bins");
            // The 19 drills are the 12 in A-01-01, the 5 in B-01-02 and the 2 in S-01.
            Assert.Contains("Number of bins\n3\nTotal quantity\n19\n", screen);
            // Bins are grouped by location: MAIN, the current one, comes first and STORE under
            // other locations. Row numbers run on across the groups, so B-01-02 is r2 and S-01 is
            // r3.
            Assert.Contains("[o1] Current location\n-- Location | MAIN - Main warehouse\n[r1] A-01-01 | Quantity:  | 12 | (Bin Info)\n", screen);
            Assert.Contains("[o2] Other locations\n-- Location | STORE - Shop floor\n[r3] S-01 | Quantity:  | 2 | (Bin Info)\n", screen);
            var usedBins = app.ViewModel<ItemInfoUsedBinsTabViewModel>();
            // The view model holds a single group for the current location, with the same two bins
            // as rows r1 and r2.
            Assert.Equal(new[] { "A-01-01", "B-01-02" }, usedBins.CurrentLocationItemBins.Single().Select(b => b.Name));

            // The Bin Info button of S-01 opens the bin info job's item list of that bin.
            screen = app.Execute("tap b3");
            // The bin info page opens directly on S-01, with no bin scan.
            Assert.Contains("== Bin info ==\nS-01\nBin name\n6\nItems\n", screen);
            Assert.Contains("[r2] LED bulb E27 9W | 036000291452 | Quantity in bin | 4", screen);
            Assert.Empty(app.Device.Errors);
        }

        [Fact]
        public void BinInfoListsTheBinsItemsWithPricesAndPagesThroughThem()
        {
            using var app = AppSession.Start();
            app.LoginBehindLicenceCheck();

            var screen = app.Execute("tap Bin info", "scan Z-99");
            // An unknown bin name gets a message; after OK, the bin name is typed and entered.
            Assert.Contains("Bin does not exist.", screen);
            screen = app.Execute("answer OK", "type BinEntry B-01-02", "enter");
            // The header shows the bin's item total and, because the user has the price
            // permissions, its purchase and sales value totals.
            Assert.Contains("B-01-02\nBin name\n23\nItems\n478.75\nTotal purchase value\n851.55\nTotal sales value\n", screen);
            Assert.Contains("[r2] Glue cartridge 310 ml | 4001000000058 | Quantity in bin | 15 | Purchase price | 2.95 | Sales price | 7.49", screen);

            screen = app.Execute("tap Glue cartridge");
            // Tapping a list row opens the item pager at that row, here 2 of 3.
            Assert.Contains("2\n/\n3\n", screen);
            Assert.Contains("Glue cartridge 310 ml\nItem name", screen);
            screen = app.Execute("tap NEXT", "tap NEXT");
            // The second NEXT leaves the pager at 3 of 3 instead of wrapping round to the first
            // item.
            Assert.Contains("3\n/\n3\n", screen);
            Assert.Contains("Power bank 10000 mAh\nItem name", screen);
            screen = app.Execute("tap PREV");
            Assert.Contains("Glue cartridge 310 ml\nItem name", screen);
            Assert.Empty(app.Device.Errors);
        }
    }
}
