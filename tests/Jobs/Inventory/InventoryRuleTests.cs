/*
 * Checks the rules under the inventory and information jobs. These cover when the
 * ongoing-inventory question is asked and where Cancel leaves the user, and the setting that skips
 * the question. They also cover how finishing a bin inventory treats items that were not scanned,
 * and how user permissions and the decimals setting shape bin info prices. The last test covers
 * what an item with no stock offers from its used bins tab. Each test changes Store users or
 * settings before logging in, then checks the screen text, the current view model or the store.
 */
using System.Linq;
using velnovio.Mobile.Features.BinInventory;
using velnovio.Mobile.Features.ItemInventory;
using velnovio.Mobile.Features.PutToStock;
using velnovio.Tests.Support;
using Xunit;

namespace velnovio.Tests.Jobs.Inventory
{
    /// <summary>The rules the inventory and information jobs rest on.</summary>
    public class InventoryRuleTests
    {
        [Fact]
        public void TheOngoingInventoryQuestionComesForStockOnPicklistsAndCancellingItStaysOnThePage()
        {
            using var app = AppSession.Start();
            app.LoginBehindLicenceCheck();

            // No picklist takes drills from B-01-02: straight to the count.
            var screen = app.Execute("tap Inventory", "scan B-01-02", "scan 4006381333931");
            // B-01-02's drills are not reserved, so the count page with their 5 pieces opens at
            // once.
            Assert.Contains("5\nQuantity in bin", screen);

            app.Execute("back", "back", "scan A-01-01", "scan 4006381333931");
            // Cancel on the question keeps the barcode page open instead of going on to the count.
            app.Execute("answer Cancel");
            Assert.NotNull(app.ViewModel<ItemInventoryEnterBarcodeViewModel>());

            // In bin inventory, Cancel likewise leaves the user on the bin entry page.
            app.Execute("back", "back", "tap Bin inventory", "scan A-01-01", "answer Cancel");
            Assert.NotNull(app.ViewModel<BinInventoryEnterBinViewModel>());
        }

        [Fact]
        public void TheSettingSkipsTheOngoingInventoryQuestion()
        {
            using var app = AppSession.Start();
            // Set before login; with it, the reserved drills of A-01-01 open straight onto the
            // count page showing 12.
            app.Store.Settings["PERFORM_INVENTORY_WITHOUT_ONGOING_INVENTORY_PROMPT"] = "true";
            app.LoginBehindLicenceCheck();

            var screen = app.Execute("tap Inventory", "scan A-01-01", "scan 4006381333931");
            Assert.Contains("12\nQuantity in bin", screen);

            screen = app.Execute("back", "back", "back", "tap Bin inventory", "scan A-01-01");
            // No dialog text is on screen, and the count page of the bin inventory is open.
            Assert.DoesNotContain("dialog", screen);
            Assert.NotNull(app.ViewModel<BinInventoryEnterQtyAndBarcodeViewModel>());
        }

        [Fact]
        public void FinishingABinInventoryRefusesWhileUnscannedItemsAreOnPicklistsElseAsksAndSetsThemToZero()
        {
            using var app = AppSession.Start();
            app.LoginBehindLicenceCheck();

            // The screws of A-01-01 are on picklists and not counted.
            var screen = app.Execute("tap Bin inventory", "scan A-01-01", "answer Continue", "type QuantityEntry 12", "enter", "scan 4006381333931", "tap Finish inventory");
            // Finishing is refused while uncounted items of the bin are reserved by picklists.
            Assert.Contains("Some items of this bin are on a picklist.", screen);
            // Leaving a bin inventory that has scans asks whether to discard them; Yes restarts on
            // the bin page.
            screen = app.Execute("answer OK", "back");
            Assert.Contains("They will be discarded. Do you want to restart?", screen);

            // B-01-02 holds glue and power banks besides the drills; nothing there is on a picklist.
            screen = app.Execute("answer Yes", "scan B-01-02", "type QuantityEntry 4", "enter", "scan 4006381333931", "tap Finish inventory");
            // Only the drills were counted, so the unscanned glue and power banks raise a
            // question.
            Assert.Contains("Not all items in the bin were scanned. Do you want to continue?", screen);
            app.Execute("answer Cancel");
            // Cancel saves nothing: the glue (item 6 in bin 5) still totals 15.
            Assert.Equal(15, app.Store.Stock.Where(s => s.BinId == 5 && s.ItemId == 6).Sum(s => s.Quantity));

            screen = app.Execute("tap Finish inventory", "answer Continue");
            Assert.Contains("Inventory of bin B-01-02 saved.", screen);
            // The refused A-01-01 inventory changed nothing; 12 drills remain there.
            Assert.Equal(12, app.Store.Stock.Where(s => s.BinId == 1 && s.ItemId == 1).Sum(s => s.Quantity));
            // After Continue, the unscanned items of B-01-02 drop to 0. Only item 1, with its
            // count of 4, keeps a positive quantity in bin 5.
            Assert.Equal(new[] { (1, 4) }, app.Store.Stock.Where(s => s.BinId == 5 && s.Quantity > 0).Select(s => (s.ItemId, s.Quantity)));
        }

        [Fact]
        public void BinInfoShowsPricesWithPermissionEkOrEkVInTheSettingsDecimals()
        {
            using (var app = AppSession.Start())
            {
                // With EK removed, prices still show, formatted with the 3 decimals from the
                // setting (78.500, 129.900).
                app.Store.Users.Single(u => u.Username == AppSession.User).Permissions.Remove("EK");
                app.Store.Settings["VelnovioSetting_DecimalsInputValue"] = "3";
                app.LoginBehindLicenceCheck();

                var screen = app.Execute("tap Bin info", "scan A-01-01");
                // Totals use a thousands separator as well as the 3 decimals.
                Assert.Contains("1,026.000\nTotal purchase value\n1,818.400\nTotal sales value\n", screen);
                Assert.Contains("Cordless drill 18V | 4006381333931 | Quantity in bin | 12 | Purchase price | 78.500 | Sales price | 129.900", screen);
            }

            using (var app = AppSession.Start())
            {
                // With both EK and EK_V removed, each row ends after the quantity, and no total or
                // price text appears.
                app.Store.Users.Single(u => u.Username == AppSession.User).Permissions.RemoveAll(p => p == "EK" || p == "EK_V");
                app.LoginBehindLicenceCheck();

                var screen = app.Execute("tap Bin info", "scan A-01-01");
                Assert.Contains("[r1] Cordless drill 18V | 4006381333931 | Quantity in bin | 12\n", screen);
                Assert.DoesNotContain("Total purchase value", screen);
                Assert.DoesNotContain("price", screen);
            }
        }

        [Fact]
        public void AnItemNoBinHoldsOffersItsInventoryAndPuttingItToStock()
        {
            using var app = AppSession.Start();
            app.LoginBehindLicenceCheck();

            var screen = app.Execute("tap Item info", "scan 4001000000096", "tap Used bins");
            // This barcode has no stock in any bin, so the used bins tab shows a notice instead of
            // bin groups.
            Assert.Contains("No stock\nThis item has no stock in any bin.", screen);
            app.Execute("tap Inventory");
            // The tab's Inventory button opens the item inventory's bin entry page.
            Assert.NotNull(app.ViewModel<ItemInventoryEnterBinViewModel>());

            app.Execute("back", "tap Item info", "scan 4001000000096", "tap Used bins", "tap Put to stock");
            // Put to stock opens its quantity and barcode page; reaching it requires the item info
            // steps again first.
            Assert.NotNull(app.ViewModel<PutToStockEnterQtyAndBarcodeViewModel>());
            Assert.Empty(app.Device.Errors);
        }
    }
}
