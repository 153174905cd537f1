/*
 * Tests the rules the inbound delivery jobs enforce: who may open a delivery, the
 * delivered-quantity warning, items missing from the delivery, batch scanning, serial and batch
 * pages, failed bookings and on-demand caps. OpenDelivery writes settings into the test store
 * before login and then opens delivery 9001 from the chosen tile. ScannedTotal reads the running
 * total of the item step's process model. The drill line of 9001 is ordered 10 times.
 */
using System.Linq;
using velnovio.Mobile.Features.Delivery;
using velnovio.Tests.Support;
using Xunit;
using velnovio.Infrastructure.Common.Standard.Enums;

namespace velnovio.Tests.Jobs.Inbound
{
    /// <summary>The rules the inbound jobs rest on: opening a delivery, the delivery settings, serials, failed booking, on-demand quantities.</summary>
    public class DeliveryRuleTests
    {
        /// <summary>
        /// The confirmation texts are matched against the rendered screen.
        /// </summary>
        private const string OverDelivered = "More items are delivered than were ordered. Do you want to continue?";
        private const string NotInDelivery = "This item is not in the delivery. Do you want to continue?";

        /// <summary>
        /// Settings go into the store before LoginBehindLicenceCheck, so they are present when the
        /// app logs in. The caller owns and disposes the returned session.
        /// </summary>
        private static AppSession OpenDelivery(string tile = "Delivery", params (string Name, string Value)[] settings)
        {
            var app = AppSession.Start();
            foreach (var (name, value) in settings)
            {
                app.Store.Settings[name] = value;
            }
            app.LoginBehindLicenceCheck();
            app.Execute("tap " + tile, "type DeliveryDocument 9001", "tap Continue");
            return app;
        }

        private static int ScannedTotal(AppSession app) => app.ViewModel<DeliveryEnterQuantityAndItemOrBinViewModel>().ProcessModel.ScannedItemsTotal;

        [Fact]
        public void AnExistingDeliveryOpensLockedToTheUserAndIsListedAmongMine()
        {
            using var app = AppSession.Start();
            app.LoginBehindLicenceCheck();

            // With no delivery open, my list shows "No data".
            Assert.Contains("No data", app.Execute("tap Delivery"));
            // An unknown number is refused; the page stays on document entry and no delivery gets
            // locked.
            Assert.Contains("Delivery 12345 does not exist.", app.Execute("type DeliveryDocument 12345", "tap Continue"));
            Assert.IsType<DeliveryEnterDeliveryDocumentViewModel>(app.CurrentPage.BindingContext);
            Assert.All(app.Store.Deliveries, d => Assert.Null(d.LockedBy));

            app.Execute("answer OK", "type DeliveryDocument 9001", "tap Continue");
            Assert.IsType<DeliveryEnterQuantityAndItemOrBinViewModel>(app.CurrentPage.BindingContext);
            // Opening 9001 locks it to the logged-in user in the store.
            Assert.Equal("admin", app.Store.Deliveries.Single(d => d.DeliveryNumber == 9001).LockedBy);

            // Restarted, the delivery is listed among mine.
            Assert.Contains("[r1] 9001 | Tooltec GmbH", app.Execute("back"));

            // A delivery another user holds is refused.
            app.Store.Deliveries.Single(d => d.DeliveryNumber == 9002).LockedBy = "other";
            // The status is set to NEW so that only the lock of another user refuses 9002, not its
            // closed status.
            app.Store.Deliveries.Single(d => d.DeliveryNumber == 9002).Status = (int)DeliveryStatusEnum.NEW;
            Assert.Contains("Delivery 9002 is in use and cannot be opened.", app.Execute("type DeliveryDocument 9002", "tap Continue"));
            Assert.IsType<DeliveryEnterDeliveryDocumentViewModel>(app.CurrentPage.BindingContext);
        }

        [Fact]
        public void AfterAScannedItemTheCursorStaysOnTheItemCodeForTheNextScan()
        {
            using var app = OpenDelivery();

            // The cursor stays on the item code, so the next scan is not lost in Quantity.
            var screen = app.Execute("scan 4006381333931", "scan 4001000000089");

            // After two item scans the focus marker is still on BinOrEan, and both pieces are
            // counted.
            Assert.Contains("BinOrEan:  *", screen);
            Assert.Equal(2, ScannedTotal(app));
        }

        /// <summary>
        /// Worked cases with 10 ordered: delivered 8 plus scanned 2 is 10 and gives no warning,
        /// while 8 plus 3 is 11 and warns. With the "twice" level, 20 is allowed and 21 warns.
        /// DoNotShowWarning passes 25.
        /// </summary>
        [Theory]
        [InlineData("DoNotShowWarning", 0, 25, false)]
        [InlineData("ShowIfDeliveredQtyHigherThanOrdered", 8, 2, false)]
        [InlineData("ShowIfDeliveredQtyHigherThanOrdered", 8, 3, true)]
        [InlineData("ShowIfDeliveredQtyTwiceHigherThanOrdered", 0, 20, false)]
        [InlineData("ShowIfDeliveredQtyTwiceHigherThanOrdered", 0, 21, true)]
        public void TheDeliveredQuantityWarningLevelComparesDeliveredAndScannedWithTheOrderedQuantity(string level, int delivered, int quantity, bool warns)
        {
            // The drill is ordered 10 times on delivery 9001.
            using var app = AppSession.Start();
            app.Store.Settings["Mob_WarningLvlDeliveredItems"] = level;
            // Sets the quantity already delivered on the drill line, ItemId 1.
            app.Store.Deliveries.Single(d => d.DeliveryNumber == 9001).Lines.Single(l => l.ItemId == 1).DeliveredQuantity = delivered;
            app.LoginBehindLicenceCheck();
            app.Execute("tap Delivery", "type DeliveryDocument 9001", "tap Continue");

            // The quantity is typed first and applies to the item scanned after it.
            var screen = app.Execute("type Quantity " + quantity, "enter", "scan 4006381333931");

            Assert.Equal(warns, screen.Contains(OverDelivered));
            if (warns)
            {
                app.Execute("answer Cancel");
            }
            // A warning cancelled adds nothing; otherwise the whole typed quantity is counted.
            Assert.Equal(warns ? 0 : quantity, ScannedTotal(app));
        }

        [Theory]
        [InlineData("true")]
        [InlineData("false")]
        public void AnItemWithoutAnOrderLineInTheDeliveryIsConfirmedWhenTheSettingAsks(string showWarning)
        {
            // The setting is stored as the string "true" or "false".
            using var app = OpenDelivery(settings: ("Mob_showWarningIfItemNotInDelivery", showWarning));

            // The drill is ordered on the delivery; the wood screws are not.
            Assert.DoesNotContain(NotInDelivery, app.Execute("scan 4006381333931"));
            var screen = app.Execute("tap BinOrEan", "scan 96385074");

            Assert.Equal(showWarning == "true", screen.Contains(NotInDelivery));
            if (showWarning == "true")
            {
                // While the question is open, only the drill is counted; the wood screws count
                // after Continue.
                Assert.Equal(1, ScannedTotal(app));
                app.Execute("answer Continue");
            }
            // Both paths end with both pieces counted.
            Assert.Equal(2, ScannedTotal(app));
        }

        [Fact]
        public void WithoutBatchScanningOneItemIsFollowedByItsBin()
        {
            using var app = AppSession.Start();
            // Removing the PBSCN permission from admin turns off batch scanning for this session.
            app.Store.Users.Single(u => u.Username == "admin").Permissions.Remove("PBSCN");
            app.LoginBehindLicenceCheck();

            var screen = app.Execute("tap Delivery", "type DeliveryDocument 9001", "tap Continue", "scan 4006381333931");
            // After one item the page asks for a bin, with the focus on BinOrEan.
            Assert.Contains("Enter bin\n[e1] BinOrEan:  *", screen);
            // Another item barcode in the bin step is taken as a bin and refused.
            Assert.Contains("Bin does not exist.", app.Execute("scan 4001000000089"));

            app.Execute("answer OK", "type BinOrEan A-01-01", "enter", "answer Continue");
            Assert.Equal(new[] { 1, 0 }, app.Store.Deliveries.Single(d => d.DeliveryNumber == 9001).Lines.Select(l => l.DeliveredQuantity));
        }

        [Fact]
        public void EachPieceOfAnItemWithUniqueNumbersGetsItsOwnSerialOnce()
        {
            using var app = OpenDelivery();
            // Quantity 2 of the item with ItemId 7 leads to the batch and serial page.
            app.Execute("type Quantity 2", "enter", "scan 4001000000072", "answer Continue");
            Assert.IsType<DeliveryEnterBatchManagementAndSerialViewModel>(app.CurrentPage.BindingContext);

            // A second scan of the same serial is refused.
            var screen = app.Execute("tap SerialNumber", "scan PB-0101", "scan PB-0101");
            Assert.Contains("The serial number was already scanned.", screen);
            app.Execute("answer OK", "scan PB-0102");
            // Two distinct serials give a total of 2.
            Assert.Equal(2, ScannedTotal(app));

            app.Execute("tap BinOrEan", "scan B-01-01", "answer Continue");
            // Bin B-01-01, BinId 4, gets one stock row per serial, in scan order.
            Assert.Equal(new[] { "PB-0101", "PB-0102" }, app.Store.Stock.Where(s => s.BinId == 4 && s.ItemId == 7).Select(s => s.SerialNumber));
        }

        [Fact]
        public void TheBatchPageWantsTheBatchAndBestBeforeDateTheItemsTagsAskFor()
        {
            using var app = OpenDelivery();
            var screen = app.Execute("type Quantity 6", "enter", "scan 4012345000016", "answer Continue", "type BatchNumberEntry L2501");
            // A batch number alone leaves Continue disabled; the best-before date is also
            // required.
            Assert.Contains("[b1] (Continue) (disabled)", screen);

            app.Execute("type BestBeforeDatePicker 2027-01-31", "tap Continue", "tap BinOrEan", "scan B-01-02", "answer Continue");

            var booked = app.Store.Stock.Single(s => s.BinId == 5 && s.ItemId == 5);
            // The booked row in bin B-01-02 carries the batch, the date and quantity 6.
            Assert.Equal(("L2501", new System.DateTime(2027, 1, 31), 6), (booked.BatchNumber, booked.BestBeforeDate, booked.Quantity));
        }

        [Theory]
        [InlineData("Mob_EnableSerialNumbers", "4001000000072")]
        [InlineData("Mob_EnableBatchManagement", "4001000000058")]
        public void WithoutSerialsOrBatchManagementTheirPagesAreSkipped(string setting, string barcode)
        {
            using var app = OpenDelivery(settings: (setting, "false"));

            // With the setting "false", Continue after the scan returns straight to the item step
            // instead of the serial or batch page.
            app.Execute("scan " + barcode, "answer Continue");

            Assert.IsType<DeliveryEnterQuantityAndItemOrBinViewModel>(app.CurrentPage.BindingContext);
        }

        [Fact]
        public void AnOnDemandPieceWithItsSerialIsBookedAndTheItemStepFollows()
        {
            using var app = OpenDelivery("On-demand delivery");
            app.Execute("scan 4001000000072", "answer Continue", "tap SerialNumber", "scan PB-0201");
            // In the on-demand job the serial leads to the bin page.
            Assert.IsType<OnDemandDeliveryEnterBinViewModel>(app.CurrentPage.BindingContext);

            app.Execute("type Bin XD-01", "enter");

            Assert.IsType<DeliveryEnterQuantityAndItemOrBinViewModel>(app.CurrentPage.BindingContext);
            // XD-01 is BinId 9; the serial is booked with the piece, and the item step follows.
            Assert.Equal("PB-0201", app.Store.Stock.Single(s => s.BinId == 9 && s.ItemId == 7).SerialNumber);
            Assert.Empty(app.Device.Errors);
        }

        [Fact]
        public void ItemsThatCouldNotBeBookedStayInTheList()
        {
            using var app = OpenDelivery();
            app.Execute("type Quantity 3", "enter", "scan 4006381333931", "tap BinOrEan");

            // Closed in the office meanwhile: the server refuses the booking.
            app.Store.Deliveries.Single(d => d.DeliveryNumber == 9001).Status = (int)DeliveryStatusEnum.CLS;
            // The booking is attempted after the delivery was set to CLS in the store.
            var screen = app.Execute("scan A-01-01", "answer Continue");

            Assert.Contains("The connection was lost during goods receipt.", screen);
            // The unbooked drill stays in the scanned items list with quantity 3.
            Assert.Contains("[r1] Cordless drill 18V | Quantity | 3", app.Execute("answer OK", "tap Scanned items"));
            // The drill stock in A-01-01 stays 12; a successful booking of 3 would make it 15.
            Assert.Equal(12, app.Store.Stock.Single(s => s.BinId == 1 && s.ItemId == 1).Quantity);
        }

        [Fact]
        public void OnDemandQuantitiesAreCappedByTheOrdersOnlyForOrderedItems()
        {
            // MaxStockOperationLimit 20 caps items that no order wants.
            using var app = OpenDelivery("On-demand delivery", ("MaxStockOperationLimit", "20"));

            // The drill is wanted by no order (ambient): up to the stock operation limit.
            var screen = app.Execute("scan 4006381333931", "type Quantity 21", "type Bin XD-01", "enter");
            // 21 is one over the limit and is refused; 20 is accepted.
            Assert.Contains("The quantity must not exceed 20.", screen);
            screen = app.Execute("answer OK", "type Quantity 20", "type Bin XD-01", "enter");
            Assert.Contains("(snackbar) 1 items (20 pcs) put to bin XD-01.", screen);

            // Cable ties: 5 wanted by order 10005; 3 leave 2 for the next pass.
            app.Execute("scan 4001000000089", "type Quantity 3", "type Bin XD-01", "enter");
            screen = app.Execute("scan 4001000000089");
            // Order 10005 wants 5 cable ties; after 3 were booked, the next scan offers 5 - 3 = 2.
            Assert.Contains("qty: 2", screen);
            // 3 more would exceed the 2 left, so the quantity is invalid.
            Assert.Contains("Invalid quantity.", app.Execute("type Quantity 3", "type Bin XD-01", "enter"));
            app.Execute("answer OK");
            // The delivery lines record 20 drills and 3 cable ties.
            Assert.Equal(new[] { 20, 3 }, app.Store.Deliveries.Single(d => d.DeliveryNumber == 9001).Lines.Select(l => l.DeliveredQuantity));
        }
    }
}
