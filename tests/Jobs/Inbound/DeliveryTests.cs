/*
 * Walks whole inbound jobs from the Delivery and On-demand delivery tiles through to the store.
 * The tests receive an existing delivery, create one from a supplier order, close a delivery and
 * book on-demand items. Each test logs in behind the licence check, drives the pages with commands
 * and then checks the delivery lines, locks and stock rows in the test store.
 */
using System.Linq;
using velnovio.Mobile.Features.Delivery;
using velnovio.Tests.Support;
using Xunit;

namespace velnovio.Tests.Jobs.Inbound
{
    /// <summary>The inbound jobs from the Delivery and On-demand delivery tiles, behind the licence check.</summary>
    public class DeliveryTests
    {
        [Fact]
        public void ReceivingADeliveryBooksTheScannedItemsIntoTheBin()
        {
            using var app = AppSession.Start();
            app.LoginBehindLicenceCheck();

            // Delivery 9002 is closed: it does not open.
            var screen = app.Execute("tap Delivery", "type DeliveryDocument 9002", "tap Continue");
            // 9002 is closed, so it is refused.
            Assert.Contains("Only new deliveries can be opened.", screen);

            // The LED bulb is not on the delivery: cancelled, the drill scanned next is the drill.
            screen = app.Execute("answer OK", "type DeliveryDocument 9001", "tap Continue",
                "type Quantity 1", "enter", "scan 4006381333931",
                "type Quantity 2", "enter", "scan 036000291452");
            // The drill takes quantity 1. The typed quantity 2 was meant for the LED bulb, which
            // is not on the delivery.
            Assert.Contains("This item is not in the delivery.", screen);
            screen = app.Execute("answer Cancel", "scan 4006381333931");
            // After Cancel the typed 2 goes to the next scanned item, the drill: 1 + 2 = 3.
            Assert.Contains("3\nScanned items", screen);
            screen = app.Execute("type Quantity 20", "enter", "scan 4001000000089");
            // 20 cable ties bring the total to 3 + 20 = 23.
            Assert.Contains("23\nScanned items", screen);

            screen = app.Execute("tap BinOrEan", "scan A-01-01", "answer Continue");
            Assert.Contains("(snackbar) 2 items (23 pcs) put to bin A-01-01.", screen);
            // Booking clears the scanned total back to 0.
            Assert.Contains("0\nScanned items", screen);
            var delivery = app.Store.Deliveries.Single(d => d.DeliveryNumber == 9001);
            Assert.Equal("admin", delivery.LockedBy);
            Assert.Equal(new[] { 3, 20 }, delivery.Lines.Select(l => l.DeliveredQuantity));
            // Drill stock in A-01-01 is 12 + 3 = 15; the cable ties row in that bin holds 20.
            Assert.Equal(15, app.Store.Stock.Single(s => s.BinId == 1 && s.ItemId == 1).Quantity);
            Assert.Equal(20, app.Store.Stock.Single(s => s.BinId == 1 && s.ItemId == 9).Quantity);
            Assert.Empty(app.Device.Errors);
        }

        [Fact]
        public void ADeliveryCreatedFromASupplierOrderIsLockedAndReceived()
        {
            using var app = AppSession.Start();
            app.LoginBehindLicenceCheck();

            var screen = app.Execute("tap Delivery", "tap Create", "type Search tool", "tap Tooltec GmbH");
            // Searching "tool" and picking Tooltec GmbH lists its supplier orders 7001 and 7002.
            Assert.Contains("7001 | Info: | PO-7001", screen);
            Assert.Contains("7002 | Info: | PO-7002", screen);

            // The switch of order 7001, then Create: the new delivery opens on its item step.
            screen = app.Execute("tap s1", "tap Create");
            Assert.IsType<DeliveryEnterQuantityAndItemOrBinViewModel>(app.CurrentPage.BindingContext);
            // The new delivery is stored as 9003, is tied to order 7001 and is locked to the user.
            var delivery = app.Store.Deliveries.Single(d => d.DeliveryNumber == 9003);
            Assert.Equal(new[] { 7001 }, delivery.SupplierOrders);
            Assert.Equal("admin", delivery.LockedBy);

            // A bin before any item is refused.
            screen = app.Execute("type BinOrEan A-02-01", "enter");
            // A bin entered before any item is scanned is refused.
            Assert.Contains("No items scanned. Cannot proceed.", screen);

            // The bins suggested for the cable ties: the bin holding them first, then empty ones.
            screen = app.Execute("answer OK", "type Quantity 4", "enter", "scan 4006381333931",
                "type Quantity 30", "enter", "scan 4001000000089", "tap Suggested bins");
            // A-01-02 already holds 100 cable ties and is listed first; empty bins follow.
            Assert.Contains("[r1] A-01-02 | | | 100\n", screen);
            Assert.Contains("| | Empty bin", screen);
            screen = app.Execute("tap A-01-02", "answer Continue");
            // 4 drills and 30 cable ties make 2 items and 34 pieces.
            Assert.Contains("(snackbar) 2 items (34 pcs) put to bin A-01-02.", screen);
            // The lines take the ordered quantities of order 7001, 10 and 50, and the delivered 4
            // and 30.
            Assert.Equal(new[] { (1, 10, 4), (9, 50, 30) }, delivery.Lines.Select(l => (l.ItemId, l.OrderedQuantity, l.DeliveredQuantity)));
            // The supplier order's cable ties line also records the 30 delivered.
            Assert.Equal(30, app.Store.SupplierOrders.Single(o => o.OrderNumber == 7001).Lines.Single(l => l.ItemId == 9).DeliveredQuantity);
            Assert.Empty(app.Device.Errors);
        }

        [Fact]
        public void ClosingADeliveryUnlocksItAndStartsOver()
        {
            using var app = AppSession.Start();
            app.LoginBehindLicenceCheck();
            app.Execute("tap Delivery", "type DeliveryDocument 9001", "tap Continue");

            // Back restarts the job; the delivery stays locked: a tap on it in my list goes on with it.
            var screen = app.Execute("back", "tap r1", "tap Close delivery", "answer Cancel");
            // Cancelling the close keeps the item step open and the lock in place.
            Assert.IsType<DeliveryEnterQuantityAndItemOrBinViewModel>(app.CurrentPage.BindingContext);
            Assert.Equal("admin", app.Store.Deliveries.Single(d => d.DeliveryNumber == 9001).LockedBy);

            screen = app.Execute("tap Close delivery", "answer Continue");
            // A confirmed close shows the snackbar, empties my list and returns to document entry.
            Assert.Contains("(snackbar) Delivery 9001 was closed.", screen);
            Assert.Contains("No data", screen);
            Assert.IsType<DeliveryEnterDeliveryDocumentViewModel>(app.CurrentPage.BindingContext);
            Assert.Contains("BinOrEan:  *\n[b1] (Continue) (disabled)", screen);
            // Closing clears the lock.
            Assert.Null(app.Store.Deliveries.Single(d => d.DeliveryNumber == 9001).LockedBy);
            Assert.Empty(app.Device.Errors);
        }

        [Fact]
        public void AnOnDemandDeliveryBooksEachItemStraightIntoItsBin()
        {
            using var app = AppSession.Start();
            app.LoginBehindLicenceCheck();

            // Cable ties are wanted by one-scan-shipping order 10005 (5 pieces): 6 are too many.
            var screen = app.Execute("tap On-demand delivery", "type DeliveryDocument 9001", "tap Continue", "scan 4001000000089");
            // The cable ties are offered for one-scan-shipping order 10005 with 5 pieces; 6 is
            // refused.
            Assert.Contains("OneScanShipping for order 10005 qty: 5", screen);
            screen = app.Execute("type Quantity 6", "type Bin XD-01", "enter");
            Assert.Contains("Invalid quantity.", screen);

            screen = app.Execute("answer OK", "type Quantity 3", "type Bin XD-01", "enter");
            // 3 pieces are booked into XD-01 at once.
            Assert.Contains("(snackbar) 1 items (3 pcs) put to bin XD-01.", screen);

            // The drill is wanted by no order: ambient, not limited by orders.
            screen = app.Execute("scan 4006381333931");
            // The drill is wanted by no order and is shown as Ambient.
            Assert.Contains("Ambient", screen);
            screen = app.Execute("type Quantity 4", "type Bin XD-01", "enter");
            Assert.Contains("(snackbar) 1 items (4 pcs) put to bin XD-01.", screen);
            Assert.IsType<DeliveryEnterQuantityAndItemOrBinViewModel>(app.CurrentPage.BindingContext);

            // XD-01, BinId 9, holds the 3 cable ties and the 4 drills.
            Assert.Equal(3, app.Store.Stock.Single(s => s.BinId == 9 && s.ItemId == 9).Quantity);
            Assert.Equal(4, app.Store.Stock.Single(s => s.BinId == 9 && s.ItemId == 1).Quantity);
            // The delivery lines record 4 drills and 3 cable ties.
            Assert.Equal(new[] { 4, 3 }, app.Store.Deliveries.Single(d => d.DeliveryNumber == 9001).Lines.Select(l => l.DeliveredQuantity));
            Assert.Empty(app.Device.Errors);
        }
    }
}
