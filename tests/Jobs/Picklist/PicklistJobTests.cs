/*
 * Drives the Picklist, Pick to box and Scan in jobs end to end. Each test adjusts the Store of a
 * fresh AppSession where needed, logs in behind the licence check and replays taps and scans. It
 * then checks the screens and the Store: bin, box and picker of order lines, stock per bin,
 * transport bin attachments, shortages, scan-in history and published pick events. Picklist moves
 * picked goods into a transport bin, and Scan in later takes them out of that bin into the boxes
 * of their orders. Pick to box puts pieces straight from their bins into those boxes.
 */
using System.Linq;
using velnovio.Infrastructure.Common.Standard.Enums;
using velnovio.Tests.Support;
using VelnovioApi;
using Xunit;

namespace velnovio.Tests.Jobs.Picklist
{
    /// <summary>The picklist jobs as a user does them, from the Picklist, Pick to box and Scan in tiles.</summary>
    public class PicklistJobTests
    {
        [Fact]
        public void PickingAPicklistMovesItsItemsIntoTheTransportBin()
        {
            using var app = AppSession.Start();
            // Attaches T-002 (bin 11) to picklist 502 so that picking 501 into it is refused as in
            // use.
            app.Store.TransportBinAttachments.Add(new TransportBinAttachment { BinId = 11, DocumentType = (int)BinDocumentTypeEnum.Picklist, DocumentId = 502 });
            // Turns on pick events, which the last assertion reads back from PublishedMessages.
            app.Store.EventConfigurations["PickEvents"] = true;
            app.LoginBehindLicenceCheck();

            // T-002 holds picklist 502's goods, so picking goes into the free T-001.
            var screen = app.Execute("tap Picklist", "tap 501", "scan T-002");
            Assert.Contains("The transport bin is in use by picklist 502.", screen);
            // After OK, T-001 is taken. Going back and scanning it again reopens the scan page,
            // which sends the drill's event a second time.
            app.Execute("answer OK", "scan T-001", "back", "scan T-001");
            screen = app.Execute("scan 96385074");
            // The screws are refused while the drill is the item to pick.
            Assert.Contains("The code 96385074 does not match the item.", screen);
            app.Execute("answer OK", "scan 4006381333931", "scan 96385074");

            screen = app.Execute("tap Transport bin full");
            // Picked counts the 1 drill and the 2 screws that went into the transport bin.
            Assert.Contains("Picked: 3", screen);
            Assert.Contains("Not picked: 4", screen);
            var lines = app.Store.OrderLines.Where(l => l.Id == 101 || l.Id == 102).ToList();
            Assert.All(lines, l => Assert.Equal((10, "admin"), (l.BinId.Value, l.PickedBy)));
            // All 3 picked pieces now lie in T-001.
            Assert.Equal(3, app.Store.StockOf(10).Sum(s => s.Quantity));
            // A-01-01 drops from 12 to 11 drills and from 40 to 38 screws.
            Assert.Equal((11, 38), (app.Store.QuantityInBin(1, 1), app.Store.QuantityInBin(1, 2)));
            // A pick event for each item shown to pick: the drill (twice, as the scan page opened
            // twice), the screws, the LED bulb; the page left behind sends none.
            Assert.Equal(new[] { "INT-1001", "INT-1001", "INT-1002", "INT-1003" }, app.Store.PublishedMessages.Select(m => (string)Newtonsoft.Json.Linq.JObject.Parse(m.Body)["Data"]["ItemNrInt"]));
        }

        [Fact]
        public void PickingToBoxPutsEachPieceIntoItsOrdersBox()
        {
            using var app = AppSession.Start();
            app.LoginBehindLicenceCheck();

            // In Pick to box, each item scan is followed by a scan of its order's box.
            app.Execute("tap Pick to box", "tap 501", "scan 4006381333931");
            var screen = app.Execute("scan 2");
            // Box 2 is refused because the drill's order is served by box 1.
            Assert.Contains("Box 2 is not box 1.", screen);
            // The two screws of the same order are picked one at a time, each into box 1.
            app.Execute("answer OK", "scan 1", "scan 96385074", "scan 1", "scan 96385074");
            // The bulb goes into box 1. Item 4250367209127 then asks for a serial number, and
            // after it the next order's screen appears.
            screen = app.Execute("scan 1", "scan 036000291452", "scan 1", "scan 4250367209127", "type SerialNumberEntry SN-X2-0003", "tap Continue");
            Assert.Contains("Order 10002 Ben Mueller", screen);

            // Box numbers are looked up together with a location, here MAIN.
            var box1 = app.Store.Boxes.Single(b => b.Number == 1 && b.LocationCode == "MAIN");
            var lines = app.Store.CustomerOrders.Single(o => o.OrderNr == 10001).Lines;
            Assert.Equal(4, lines.Count);
            Assert.All(lines, l => Assert.Equal((box1.Key, 1), (l.BoxKey, l.Quantity)));
            // Only the 2 screws left A-01-01: 40 down to 38.
            Assert.Equal(38, app.Store.QuantityInBin(1, 2));
            Assert.Equal("SN-X2-0003", app.Store.FindOrderLine(202).SerialNumber);
            Assert.DoesNotContain(app.Store.Stock, s => s.SerialNumber == "SN-X2-0003");
        }

        [Fact]
        public void ScanningInPutsATransportBinsGoodsIntoBoxesAndReleasesTheEmptyBin()
        {
            using var app = AppSession.Start();
            app.LoginBehindLicenceCheck();
            // Picks the drill and both screws of 501 into T-001, leaving the bulb in A-01-02, then
            // backs out to the tiles.
            app.Execute("tap Picklist", "tap 501", "scan T-001", "scan 4006381333931", "scan 96385074", "back", "back", "back");

            // The transport bin names its picklist; the LED bulb is still in its bin A-01-02.
            var screen = app.Execute("tap Scan in", "scan T-001", "scan 036000291452");
            // Only items held in the scanned transport bin are accepted, so the bulb is refused.
            Assert.Contains("The item is not on this transport bin.", screen);
            app.Execute("answer OK", "scan 4006381333931", "scan 1", "scan 96385074", "scan 1", "scan 96385074");
            screen = app.Execute("scan 1");
            // After the last piece from the transport bin, the list of open transport bins shows
            // again.
            Assert.Contains("Open transport bins", screen);

            var box1 = app.Store.Boxes.Single(b => b.Number == 1 && b.LocationCode == "MAIN");
            // Item 3, the bulb, was never in the transport bin and stays out of this check. The
            // other three lines are all in box 1.
            var lines = app.Store.CustomerOrders.Single(o => o.OrderNr == 10001).Lines.Where(l => l.ItemId != 3).ToList();
            Assert.Equal(3, lines.Count);
            Assert.All(lines, l => Assert.Equal(box1.Key, l.BoxKey));
            // Emptying T-001 also removes its attachment to the picklist.
            Assert.Empty(app.Store.StockOf(10));
            Assert.Empty(app.Store.TransportBinAttachments);
            // One history entry per piece put into a box: the drill and the two screws.
            Assert.Equal(3, app.Store.ScanInHistory.Count);
        }

        [Fact]
        public void TheBoxRangeAndTheDefinedBoxesOfAPicklistAreChanged()
        {
            using var app = AppSession.Start();
            app.LoginBehindLicenceCheck();

            // The special barcode opens the box range; box 21 and the next free one serve 502's two orders.
            var screen = app.Execute("tap Scan in", "scan 502", "scan BOXRANGE", "type BoxFrom 21", "enter");
            Assert.Contains("BoxToEntry: 22", screen);
            screen = app.Execute("tap Finish");
            Assert.Contains("Box range changed to 21 - 22.", screen);
            // Picklists[1] is picklist 502 here, as its changed range shows.
            Assert.Equal((21, 22), (app.Store.Picklists[1].FromBox.Value, app.Store.Picklists[1].ToBox.Value));

            screen = app.Execute("tap Define boxes", "type Box 5", "tap Add box");
            // Box 5 already belongs to picklist 501, so it cannot be added to 502.
            Assert.Contains("Box 5 is assigned to picklist 501.", screen);
            app.Execute("answer OK", "type Box 30", "tap Add box", "type Box 31", "tap Add box", "tap Finish");
            // Only 30 and 31 are stored; the refused 5 is not kept.
            Assert.Equal(new[] { 30, 31 }, app.Store.Picklists[1].DefinedBoxes);
        }

        [Fact]
        public void RemovingAnItemTakesItsQuantityOffThePicklist()
        {
            using var app = AppSession.Start();
            app.LoginBehindLicenceCheck();

            var screen = app.Execute("tap Picklist", "tap 502", "tap Skip", "tap Remove item", "type e2 3");
            Assert.Contains("The quantity must be between 1 and 2.", screen);
            screen = app.Execute("type e2 1", "tap Remove");
            Assert.Contains("The quantity was removed.", screen);
            Assert.Equal(1, app.Store.FindOrderLine(301).Quantity);

            // The one drill left goes too; the cable ties are next.
            screen = app.Execute("tap Remove item", "tap Remove");
            Assert.Contains("Cable ties 200 mm", screen);
            var drills = app.Store.CustomerOrders.Single(o => o.OrderNr == 10003).Lines.Where(l => l.ItemId == 1).ToList();
            // Order 10003 still holds 2 drills on two lines, neither on a picklist. Removal takes
            // the quantity off the picklist but keeps it on the order.
            Assert.Equal((2, 2), (drills.Count, drills.Sum(l => l.Quantity)));
            Assert.All(drills, l => Assert.Null(l.PicklistId));
        }

        [Fact]
        public void AShortageIsReportedAndTheItemIsPickedFromAnotherBin()
        {
            using var app = AppSession.Start();
            app.LoginBehindLicenceCheck();

            // Bin A-01-01 has run out of drills; B-01-02, later on the walk, holds 5.
            app.Store.Stock.RemoveAll(s => (s.BinId, s.ItemId) == (1, 1));
            // Reporting a shortage of the drill and picking from another bin asks for the 1 drill
            // still needed.
            var screen = app.Execute("tap Pick to box", "tap 501", "tap Report stock shortage", "tap Pick from another bin");
            Assert.Contains("Needed quantity: 1", screen);
            // s1 selects the first bin offered.
            screen = app.Execute("tap s1", "tap Continue");
            Assert.Contains("The picklist was updated.", screen);
            Assert.Equal(5, app.Store.FindOrderLine(101).BinId);

            // No other bin of this location holds the screws: the picker goes on picking.
            screen = app.Execute("tap Report stock shortage", "tap Pick from another bin");
            // For the screws no other bin has enough, so the picker continues with the screws in
            // their own bin.
            Assert.Contains("Not enough items available in other bins.", screen);
            screen = app.Execute("answer OK", "tap Continue picking");
            Assert.Contains("Wood screws 4x40", screen);
            // Both reports are stored as shortages of bin 1 for picklist 501, including the
            // drill's, whose line was moved to another bin.
            Assert.Contains(app.Store.StockShortages, s => (s.ItemId, s.BinId, s.PicklistId) == (1, 1, 501));
            Assert.Contains(app.Store.StockShortages, s => (s.ItemId, s.BinId, s.PicklistId) == (2, 1, 501));
        }

        [Fact]
        public void ABoxMarkedPhysicallyFullGetsNoMoreItems()
        {
            using var app = AppSession.Start();
            app.LoginBehindLicenceCheck();

            // Scanning a wrong box opens the refusal; after OK, the box expected for the drill can
            // be marked full.
            var screen = app.Execute("tap Pick to box", "tap 501", "scan 4006381333931", "scan 3");
            Assert.Contains("Box 3 is not box 1.", screen);
            screen = app.Execute("answer OK", "tap Box physically full");
            Assert.Contains("The operation was successful.", screen);
            // The full flag is set on box 1 of MAIN in the store.
            Assert.True(app.Store.Boxes.Single(b => b.Number == 1 && b.LocationCode == "MAIN").Full);

            // The same order's next piece goes into a new box.
            screen = app.Execute("scan 96385074");
            // The next piece of the same order is directed to box 2.
            Assert.Contains("Box\n2\nOrder 10001 Anna Schmidt", screen);
            var box2 = app.Store.Boxes.Single(b => b.Number == 2 && b.LocationCode == "MAIN");
            Assert.Equal(box2.Key, app.Store.FindOrderLine(102).BoxKey);
        }

        [Fact]
        public void TheScanInHistoryListsTheUsersLastPutsIntoBoxes()
        {
            using var app = AppSession.Start();
            app.LoginBehindLicenceCheck();

            var screen = app.Execute("tap Scan in", "tap History");
            // Before any put into a box, the history is empty.
            Assert.Contains("No data", screen);

            // Picklist 502 was picked without transport bins; its split 503 shares its boxes.
            screen = app.Execute("back", "scan 502", "scan 4006381333931", "scan 12");
            // Box 12 is refused because the drill's order is served by box 11.
            Assert.Contains("Box 12 is not box 11.", screen);
            screen = app.Execute("answer OK", "scan 11", "tap History");
            // A history row shows item, quantity, the time of the put, picklist and box.
            Assert.Contains("Cordless drill 18V | 4006381333931 | Quantity | 1 | Date | ", screen);
            Assert.Contains("| Picklist number | 502 | Box number | 11", screen);
            // Exactly one entry was written, under the logged-in user's name.
            Assert.Equal("admin", app.Store.ScanInHistory.Single().UserName);
        }
    }
}
