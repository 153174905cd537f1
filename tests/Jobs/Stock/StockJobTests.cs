/*
 * Each stock job is driven from its programs tile through to its posting, then checked on the
 * snackbar, on the quantities in the store's bins and on the page the job ends on. Drill, Screws
 * and InBin are public so StockRuleTests can use them through a static using. The quantities
 * asserted here are seed stock plus or minus what the test moved, so they rest on the store's
 * starting figures: for example, A-01-01 holds 12 drills and 40 screws.
 */
using System.Linq;
using velnovio.Mobile.Features.Common.BasicStockOperations;
using velnovio.Mobile.Features.PutToStock;
using velnovio.Mobile.Features.Relocate;
using velnovio.Mobile.Features.TakeFromStock;
using velnovio.Tests.Support;
using Xunit;

namespace velnovio.Tests.Jobs.Stock
{
    /// <summary>
    /// The stock jobs as a user works them from their programs tile: put to stock, take from stock,
    /// relocate items, relocate a whole bin, and the item searches these pages open.
    /// </summary>
    public class StockJobTests
    {
        /// <summary>
        /// The drill is item 1 and the screws are item 2 in the InBin checks below.
        /// </summary>
        public const string Drill = "4006381333931";
        public const string Screws = "96385074";

        /// <summary>
        /// Finds the bin by its name, then sums the store's stock of the item in it; a bin without
        /// the item gives 0, as the A-01-02 screw check in StockRuleTests shows.
        /// </summary>
        public static int InBin(AppSession app, string bin, int itemId) => app.Store.QuantityInBin(app.Store.FindBin(bin).Id, itemId);

        [Fact]
        public void PutToStockPutsTheScannedItemsIntoTheBin()
        {
            using var app = AppSession.Start();
            app.LoginBehindLicenceCheck();

            // The first item is entered in BarcodeEntry. Later items go into BinOrBarcodeEntry,
            // where a code can be another item or the bin that ends the list.
            app.Execute("tap Put to stock", "type QuantityEntry 3", "type BarcodeEntry " + Drill, "enter");
            // The next item with no quantity is refused.
            var screen = app.Execute("type QuantityEntry 0", "type BinOrBarcodeEntry " + Screws, "enter");
            Assert.Contains("Enter a quantity greater than zero.", screen);
            app.Execute("answer OK", "type QuantityEntry 2", "type BinOrBarcodeEntry " + Screws, "enter");

            screen = app.Execute("tap Scanned items");
            Assert.Contains("Cordless drill 18V | Quantity | 3", screen);
            Assert.Contains("Wood screws 4x40 (200 pcs) | Quantity | 2", screen);
            // The suggestions: bins holding the screws, then empty ones; a tapped one is the bin.
            var rows = app.Execute("back", "tap Suggested bins").Split('\n');
            Assert.DoesNotContain("Empty bin", rows.Single(r => r.Contains("A-01-01")));
            Assert.Contains("Empty bin", rows.Single(r => r.Contains("GI-01")));
            // A tapped suggestion is not used at once; it asks for confirmation, and Continue
            // posts the put to stock.
            screen = app.Execute("tap A-01-01");
            Assert.Contains("Do you want to use bin A-01-01?", screen);
            app.Execute("answer Continue");

            // 3 drills and 2 screws make 5 pieces of 2 items. A-01-01 held 12 and 40, giving 15
            // and 42.
            Assert.Equal("2 items (5 pcs) put to bin A-01-01.", app.Device.Snackbars.Last());
            Assert.Equal(15, InBin(app, "A-01-01", 1));
            Assert.Equal(42, InBin(app, "A-01-01", 2));
            // With no movement type preselected, the movement gets type 1; preselecting Stock
            // correction in StockRuleTests gives 2.
            Assert.Equal(1, app.Store.Movements.Last().TypeId);
            // Back at the start, with nothing left over for the next put to stock.
            Assert.IsType<PutToStockEnterQtyAndBarcodePage>(app.CurrentPage);
            // The scanned list is emptied after posting, so the next put to stock starts without
            // the previous items.
            Assert.Empty(app.ViewModel<PutToStockEnterQtyAndBarcodeViewModel>().ProcessModel.ScannedItems);
            Assert.Contains("BarcodeEntry:  *", app.Screen);
            Assert.Empty(app.Device.Errors);
        }

        [Fact]
        public void TakeFromStockTakesTheScannedItemsOutOfTheBin()
        {
            using var app = AppSession.Start();
            app.LoginBehindLicenceCheck();

            app.Execute("tap Take from stock", "type QuantityEntry 2", "type BarcodeEntry " + Drill, "enter");
            Assert.IsType<TakeFromStockEnterQtyAndItemOrBinPage>(app.CurrentPage);
            // A code that is neither a bin nor an item is refused.
            var screen = app.Execute("type BinOrBarcodeEntry Z-99", "enter");
            Assert.Contains("dialog: Warning", screen);
            app.Execute("answer OK", "type QuantityEntry 5", "type BinOrBarcodeEntry " + Screws, "enter");
            // The total counts pieces across items: 2 drills plus 5 screws is 7.
            Assert.Equal(7, app.ViewModel<TakeFromStockEnterQtyAndItemOrBinViewModel>().ProcessModel.ScannedItemsTotal);

            // A bin code in the mixed entry ends the list, and Continue confirms taking from it.
            app.Execute("type BinOrBarcodeEntry A-01-01", "enter", "answer Continue");

            Assert.Equal("7 pcs taken from bin A-01-01.", app.Device.Snackbars.Last());
            // 12 drills minus 2 is 10, and 40 screws minus 5 is 35.
            Assert.Equal(10, InBin(app, "A-01-01", 1));
            Assert.Equal(35, InBin(app, "A-01-01", 2));
            Assert.Equal("TakeFromStock", app.Store.Movements.Last().Operation);
            // The job returns to its first page, ready for the next item.
            Assert.IsType<TakeFromStockEnterQtyAndBarcodePage>(app.CurrentPage);
            Assert.Empty(app.Device.Errors);
        }

        [Fact]
        public void RelocateMovesTheScannedItemsToTheDestinationBin()
        {
            using var app = AppSession.Start();
            app.LoginBehindLicenceCheck();

            // Relocate first asks for the source bin, and an unknown code stops it there.
            var screen = app.Execute("tap Relocate", "type BinEntry Z-99", "enter");
            Assert.Contains("Bin does not exist.", screen);
            app.Execute("answer OK", "type BinEntry B-01-02", "enter");
            app.Execute("type QuantityEntry 2", "type BinOrBarcodeEntry " + Drill, "enter");
            // The glue's one batch in the bin is taken without asking.
            screen = app.Execute("type QuantityEntry 3", "type BinOrBarcodeEntry 4001000000058", "enter");
            Assert.Contains("Empty bin", screen);

            // The destination bin, scanned in the mixed entry, ends the list like the bin in put
            // to stock.
            app.Execute("type BinOrBarcodeEntry C-01-02", "enter", "answer Continue");

            // 2 drills and 3 glue are the 5 items of the snackbar.
            Assert.Equal("5 items relocated from B-01-02 to C-01-02.", app.Device.Snackbars.Last());
            // B-01-02 held 5 drills, so 3 remain. The glue, item 6, goes from 15 to 12, and the
            // moved row keeps its batch G-77 at the destination.
            Assert.Equal(3, InBin(app, "B-01-02", 1));
            Assert.Equal(2, InBin(app, "C-01-02", 1));
            Assert.Equal(12, InBin(app, "B-01-02", 6));
            Assert.Contains(app.Store.Stock, s => s.BinId == app.Store.FindBin("C-01-02").Id && s.ItemId == 6 && s.BatchNumber == "G-77" && s.Quantity == 3);
            Assert.IsType<RelocateEnterBinPage>(app.CurrentPage);
            // The job returns to the source bin page with the bin field cleared.
            Assert.Contains("BinEntry:  *", app.Screen);
            Assert.Empty(app.Device.Errors);
        }

        [Fact]
        public void RelocateEntireBinMovesAllItsStockUnlessPicklistsNeedIt()
        {
            using var app = AppSession.Start();
            app.LoginBehindLicenceCheck();

            // A-01-01 is refused as a source because picklists reserve some of its stock.
            var screen = app.Execute("tap Relocate", "tap Relocate entire bin", "type SourceBinEntry A-01-01", "enter");
            Assert.Contains("There are active picklists for this bin.", screen);
            app.Execute("answer OK", "type SourceBinEntry B-01-02", "enter");
            screen = app.Execute("type TargetBinEntry Z-99", "enter");
            Assert.Contains("Bin does not exist.", screen);
            app.Execute("answer OK", "type TargetBinEntry C-01-01", "enter");

            Assert.Equal("All items of the bin were relocated.", app.Device.Snackbars.Last());
            // The whole of B-01-02 moves: 5 drills and 15 glue, as the relocation above shows,
            // plus 3 of item 7. The counts at C-01-01 match this only if C-01-01 held none of
            // these items before.
            Assert.Empty(app.Store.StockOf(app.Store.FindBin("B-01-02").Id));
            Assert.Equal(5, InBin(app, "C-01-01", 1));
            Assert.Equal(15, InBin(app, "C-01-01", 6));
            Assert.Equal(3, InBin(app, "C-01-01", 7));
            Assert.IsType<RelocateEnterBinPage>(app.CurrentPage);
            Assert.Empty(app.Device.Errors);
        }

        [Fact]
        public void ItemSearchesReturnTheChosenCodeToTheCallingPage()
        {
            using var app = AppSession.Start();
            app.LoginBehindLicenceCheck();

            // The search opened from put to stock finds the screws by part of their name. Tapping
            // the result closes the search and writes their barcode into the calling page's
            // barcode field.
            app.Execute("tap Put to stock", "tap Item search", "type e1 screw", "enter");
            var screen = app.Execute("tap Wood screws");
            Assert.IsType<PutToStockEnterQtyAndBarcodePage>(app.CurrentPage);
            Assert.Contains("BarcodeEntry: " + Screws, screen);

            // Items in bin lists what A-01-01 holds. Tapping the drill returns to relocate's item
            // page with the drill's barcode in the mixed entry.
            app.Execute("back", "tap Relocate", "type BinEntry A-01-01", "enter", "tap Items in bin", "type e1 A-01-01", "enter");
            screen = app.Execute("tap Cordless drill");
            Assert.IsType<RelocateEnterQuantityAndItemOrBinPage>(app.CurrentPage);
            Assert.Contains("BinOrBarcodeEntry: " + Drill, screen);
            Assert.Empty(app.Device.Errors);
        }
    }
}
