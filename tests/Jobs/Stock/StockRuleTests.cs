/*
 * The refusals and lookups behind the stock jobs are checked here: each wrong code or quantity
 * gets its own message, and a refused posting leaves the store's quantities as they were. Drill,
 * Screws and InBin come from StockJobTests through the static using, and the figures rest on the
 * same seed stock. Some tests change the store's settings or movement types first, or log in as
 * the picker whose permission codes alter the pages. The batch, serial and movement type pages
 * only appear for items or settings that need them, so each test picks its items for that.
 */
using System;
using System.Linq;
using velnovio.Mobile.Features.Relocate;
using velnovio.Mobile.Features.TakeFromStock;
using velnovio.Tests.Support;
using Xunit;
using static velnovio.Tests.Jobs.Stock.StockJobTests;

namespace velnovio.Tests.Jobs.Stock
{
    /// <summary>
    /// The rules the stock jobs rest on: what a bin can give (stock, items, picklist reservations),
    /// which codes and quantities a step takes, batch and serial entry, movement types and the
    /// default source bin of relocations.
    /// </summary>
    public class StockRuleTests
    {
        [Fact]
        public void TakeFromStockFlagsEachItemTheBinCannotGiveAndTakesNothing()
        {
            using var app = AppSession.Start();
            app.LoginBehindLicenceCheck();

            // A-01-01 holds 12 drills and 40 screws, 3 of them on picklists, and no bulbs.
            app.Execute("tap Take from stock", "type QuantityEntry 13", "type BarcodeEntry " + Drill, "enter");
            app.Execute("type QuantityEntry 1", "type BinOrBarcodeEntry 036000291452", "enter");
            app.Execute("type QuantityEntry 38", "type BinOrBarcodeEntry " + Screws, "enter");
            // All items are checked only when the bin is scanned, and all problems are reported in
            // one dialog rather than stopping at the first.
            var screen = app.Execute("type BinOrBarcodeEntry A-01-01", "enter");
            Assert.Contains("Some scanned items have problems. Please check them.", screen);

            screen = app.Execute("answer OK", "tap Scanned items");
            // Each scanned row carries its own problem, so the user can see which item failed and
            // why.
            Assert.Contains("Cordless drill 18V | Quantity | 13 | Not enough stock in bin A-01-01.", screen);
            Assert.Contains("LED bulb E27 9W | Quantity | 1 | Item not found.", screen);
            Assert.Contains("Wood screws 4x40 (200 pcs) | Quantity | 38 | Active picklists reserve 3 of this item in this bin.", screen);
            // With any item refused, nothing is taken: the bin still holds 12 and 40.
            Assert.Equal(12, InBin(app, "A-01-01", 1));
            Assert.Equal(40, InBin(app, "A-01-01", 2));
        }

        [Fact]
        public void RelocateTakesOnlyWhatTheSourceBinCanGive()
        {
            using var app = AppSession.Start();
            app.LoginBehindLicenceCheck();
            app.Execute("tap Relocate", "type BinEntry A-01-01", "enter");

            Assert.Contains("Item not found in bin.", app.Execute("type BinOrBarcodeEntry 036000291452", "enter"));
            // The available figure is the bin's whole holding of 40. Picklist reservations are
            // checked separately on the next line.
            Assert.Contains("Not enough stock in bin. Available: 40", app.Execute("answer OK", "type QuantityEntry 41", "type BinOrBarcodeEntry " + Screws, "enter"));
            // 38 is within the 40 held but above the 37 free of reservations.
            Assert.Contains("Active picklists reserve 3 of this item in this bin.", app.Execute("answer OK", "type QuantityEntry 38", "type BinOrBarcodeEntry " + Screws, "enter"));
            // With no item accepted, the destination bin cannot end an empty list.
            Assert.Contains("No items scanned. Cannot proceed.", app.Execute("answer OK", "type BinOrBarcodeEntry C-01-02", "enter"));

            // B-01-01 holds two batches of vitamin C: the entered batch and date pick one.
            app.Execute("answer OK", "back", "type BinEntry B-01-01", "enter", "type QuantityEntry 5", "type BinOrBarcodeEntry 4012345000016", "enter");
            Assert.IsType<RelocateEnterBatchManagementDataPage>(app.CurrentPage);
            // The batch L2402 exists in B-01-01, but not with this date; batch and date must both
            // match one row.
            var screen = app.Execute("type BatchNumberEntry L2402", "type BestBeforeDatePicker 2026-09-30", "tap Continue");
            Assert.Contains("No item with this batch number or best before date was found.", screen);
            app.Execute("answer OK", "type BestBeforeDatePicker 2027-06-30", "tap Continue");
            app.Execute("type BinOrBarcodeEntry C-01-02", "enter", "answer Continue");

            // The L2402 row held 20, and 5 were relocated, so 15 remain.
            Assert.Equal(15, app.Store.Stock.Single(s => s.BinId == app.Store.FindBin("B-01-01").Id && s.BatchNumber == "L2402").Quantity);
            // The new row at C-01-02 keeps the source row's best before date.
            Assert.Equal(new DateTime(2027, 6, 30), app.Store.Stock.Single(s => s.BinId == app.Store.FindBin("C-01-02").Id && s.BatchNumber == "L2402" && s.Quantity == 5).BestBeforeDate);
            // The refused screw relocations above left A-01-01 unchanged.
            Assert.Equal(40, InBin(app, "A-01-01", 2));
            Assert.Empty(app.Device.Errors);
        }

        [Fact]
        public void PutToStockRefusesBundlesTooLargeQuantitiesAndUnknownBins()
        {
            using var app = AppSession.Start();
            // The picker may not scan more items on the bin page (PBSCN) and is not asked to confirm bins (EBCP).
            app.LoginBehindLicenceCheck("picker", "picker123");

            // A bundle item is refused on the first page, before any bin is asked.
            var screen = app.Execute("tap Put to stock", "type QuantityEntry 1", "type BarcodeEntry 4001000000065", "enter");
            Assert.Contains("Bundle items cannot be used in this program.", screen);
            // 10000 is one past the largest quantity of 9999.
            screen = app.Execute("answer OK", "type QuantityEntry 10000", "type BarcodeEntry " + Drill, "enter");
            Assert.Contains("The quantity must not exceed 9999.", screen);
            app.Execute("answer OK", "type QuantityEntry 4", "type BarcodeEntry " + Drill, "enter");

            // Since the picker cannot add items on the bin page, the screws barcode is read only
            // as a bin code, and so it is refused as an unknown bin.
            screen = app.Execute("type BinOrBarcodeEntry " + Screws, "enter");
            Assert.Contains("Bin does not exist.", screen);
            // No "answer Continue" follows: without the confirmation, a known bin posts straight
            // away.
            app.Execute("answer OK", "type BinOrBarcodeEntry A-01-02", "enter");

            // Only the drills are posted; the screws never went in, so A-01-02 shows 0 of them.
            Assert.Equal("1 items (4 pcs) put to bin A-01-02.", app.Device.Snackbars.Last());
            Assert.Equal(4, InBin(app, "A-01-02", 1));
            Assert.Equal(0, InBin(app, "A-01-02", 2));
        }

        [Fact]
        public void BatchAndSerialPagesKeyTheStockTheyPutAndTake()
        {
            using var app = AppSession.Start();
            // Continuous scanning asks a serial for each piece of a "Batch Number Unique" item.
            app.Store.Settings["VelnovioMobile_General_AllowContinuousScanning"] = "true";
            app.LoginBehindLicenceCheck();

            app.Execute("tap Put to stock", "type QuantityEntry 2", "type BarcodeEntry 4001000000072", "enter");
            // After the first serial, the counter shows the second piece of the two.
            Assert.Contains("2/2", app.Execute("type e1 PB-0101", "tap Continue"));
            // A serial already entered for this item is refused, and the count does not move.
            Assert.Contains("The serial number was already scanned.", app.Execute("type e1 PB-0101", "tap Continue"));
            app.Execute("answer OK", "type e1 PB-0102", "tap Continue");
            // Batch and best before date of the vitamin C.
            app.Execute("type QuantityEntry 6", "type BinOrBarcodeEntry 4012345000016", "enter", "type BatchNumberEntry L2501", "type BestBeforeDatePicker 2028-01-31", "tap Continue");
            app.Execute("type BinOrBarcodeEntry C-01-02", "enter", "answer Continue");

            var bin = app.Store.FindBin("C-01-02").Id;
            // Each serial becomes its own stock row; they are sorted so the comparison does not
            // depend on the store's order.
            Assert.Equal(new[] { "PB-0101", "PB-0102" }, app.Store.StockOf(bin).Where(s => s.ItemId == 7).Select(s => s.SerialNumber).OrderBy(s => s));
            // Batch, best before date and quantity must all land on the one row.
            Assert.Contains(app.Store.StockOf(bin), s => s.ItemId == 5 && s.BatchNumber == "L2501" && s.BestBeforeDate == new DateTime(2028, 1, 31) && s.Quantity == 6);

            // Taking the glue asks for its batch, which keys the row taken from.
            app.Execute("back", "tap Take from stock", "type QuantityEntry 2", "type BarcodeEntry 4001000000058", "enter");
            Assert.IsType<TakeFromStockEnterBatchManagementDataPage>(app.CurrentPage);
            app.Execute("type BatchNumberEntry G-77", "tap Continue", "type BinOrBarcodeEntry B-01-02", "enter", "answer Continue");
            Assert.Equal(13, app.Store.Stock.Single(s => s.ItemId == 6 && s.BatchNumber == "G-77").Quantity);
            Assert.Empty(app.Device.Errors);
        }

        [Fact]
        public void MovementTypeIsThePreselectedOneOrTheOneChosen()
        {
            using var app = AppSession.Start();
            app.LoginBehindLicenceCheck();

            // Preselected on the first page (PSTMT), kept for the whole put to stock.
            app.Execute("tap Put to stock", "tap Preselect stock movement type", "tap Stock correction");
            app.Execute("type QuantityEntry 1", "type BarcodeEntry " + Drill, "enter", "type BinOrBarcodeEntry A-01-02", "enter", "answer Continue");
            // The preselected type, id 2, is stored on the movement. The first page still shows it
            // afterwards, so it stays chosen.
            Assert.Equal(2, app.Store.Movements.Last().TypeId);
            Assert.Contains("Stock correction", app.Screen);

            // With types to ask in the app, the list of the operation's types is shown.
            app.Store.StockMovementTypes.ForEach(t => t.AskInGui = true);
            app.Execute("back", "tap Take from stock", "type QuantityEntry 1", "type BarcodeEntry " + Drill, "enter", "type BinOrBarcodeEntry A-01-02", "enter", "answer Continue");
            Assert.IsType<TakeFromStockMovementTypesPage>(app.CurrentPage);
            app.Execute("tap Scrap");

            var movement = app.Store.Movements.Last();
            Assert.Equal("TakeFromStock", movement.Operation);
            Assert.Equal("Scrap", app.Store.StockMovementTypes.Single(t => t.Id == movement.TypeId).Names[1]);
            // The one drill put into A-01-02 earlier in this test is the one taken out, leaving 0.
            Assert.Equal(0, InBin(app, "A-01-02", 1));
            Assert.Empty(app.Device.Errors);
        }

        [Fact]
        public void DefaultSourceBinStartsEachRelocationAtTheItemPage()
        {
            using var app = AppSession.Start();
            app.LoginBehindLicenceCheck();

            var screen = app.Execute("tap Relocate", "tap Enable default source bin", "type SourceBinEntry Z-99", "enter");
            Assert.Contains("Bin does not exist.", screen);
            app.Execute("answer OK", "type SourceBinEntry A-01-01", "enter");
            // With a default source bin set, the bin page is skipped and the job opens at the item
            // page.
            Assert.IsType<RelocateEnterQuantityAndItemOrBinPage>(app.CurrentPage);

            app.Execute("type QuantityEntry 2", "type BinOrBarcodeEntry " + Drill, "enter", "type BinOrBarcodeEntry GI-01", "enter", "answer Continue");
            Assert.Equal(2, InBin(app, "GI-01", 1));
            // After posting, the job stays on the item page with the same source bin, instead of
            // going back to bin entry.
            Assert.IsType<RelocateEnterQuantityAndItemOrBinPage>(app.CurrentPage);

            // The next start from the tile too, until the default is disabled.
            app.Execute("back", "tap Relocate");
            // Leaving and reopening the tile keeps A-01-01 as the source.
            Assert.Equal("A-01-01", app.ViewModel<RelocateEnterQuantityAndItemOrBinViewModel>().ProcessModel.SourceBin);
            app.Execute("tap Disable default source bin", "answer Yes");
            // Disabling asks for confirmation, then returns to asking for the source bin.
            Assert.IsType<RelocateEnterBinPage>(app.CurrentPage);
            Assert.Empty(app.Device.Errors);
        }
    }
}
