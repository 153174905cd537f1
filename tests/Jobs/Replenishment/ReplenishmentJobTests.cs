/*
 * Runs the replenishment jobs: listing and creating documents, viewing and deleting one, picking
 * source bins into a transport bin, and putting from the transport bin into target bins. The tests
 * change the AppSession's store directly where a scenario needs it. PickedIntoTransportBin sets
 * the store as picking document 5001 would leave it, so the put test starts without replaying the
 * pick screens. Assertions read document status, line quantities, stock per bin, snackbars and the
 * current view model.
 */
using System;
using System.Linq;
using velnovio.Infrastructure.Common.Standard.Enums;
using velnovio.Infrastructure.Common.Standard.Enums.Replenishment;
using velnovio.Mobile.Features.Replenishment.List;
using velnovio.Mobile.Features.Replenishment.Pick;
using velnovio.Mobile.Features.Replenishment.Put;
using velnovio.Tests.Support;
using VelnovioApi;
using Xunit;

namespace velnovio.Tests.Jobs.Replenishment
{
    /// <summary>
    /// The replenishment jobs from the Replenishment tile's three buttons, behind the licence check.
    /// The seed holds document 5001 (MAIN to STORE): 10 wood screws from A-01-01 and 5 vitamin C
    /// tablets (batch and best-before date) from B-01-01, where two batches lie.
    /// </summary>
    public class ReplenishmentJobTests
    {
        [Fact]
        public void ListAndCreate_TheServerGeneratesDocumentsFromTheTargetStock()
        {
            using var app = AppSession.Start();
            app.LoginBehindLicenceCheck();

            var screen = app.Execute("tap Replenishment", "tap List");
            Assert.Contains("5001 | New", screen);

            // Creates from MAIN to STORE, taking the stock already in STORE into account.
            app.Execute("tap Create", "tap SourceLocation", "answer MAIN", "tap TargetLocation", "answer STORE", "tap IncludeTargetStock");
            // A maximum of 0 pieces per document is refused: Create stays disabled.
            screen = app.Execute("type MaxQtyPerReplenishment 0");
            Assert.Contains("(Create) (disabled)", screen);

            // Once a positive maximum is typed, Create becomes usable and returns to the list.
            screen = app.Execute("type MaxQtyPerReplenishment 10", "tap Create");

            Assert.IsType<ReplenishmentListViewModel>(app.ViewModel<ReplenishmentListViewModel>());
            Assert.Contains("2 replenishment documents created.", app.Device.Snackbars);
            // STORE lacks 4 drills, 15 screws (10 on their way), 6 bulbs and 10 tablets (5 on their way).
            var created = app.Store.Replenishments.Where(r => r.DocumentNumber > 5001).ToList();
            // STORE lacks 4 drills, 15−10 = 5 screws, 6 bulbs and 10−5 = 5 tablets, 20 pieces in
            // all. With at most 10 pieces per document, that gives two documents of 10.
            Assert.Equal(new[] { 10, 10 }, created.Select(r => r.Lines.Sum(l => l.RequiredQty)));
            // Items 1, 2, 3 and 5 are the drill, screws, bulb and tablets.
            Assert.Equal(new[] { 1, 2, 3, 5 }, created.SelectMany(r => r.Lines).Select(l => l.ItemId).Distinct().OrderBy(i => i));
            Assert.Contains("5002 | New", screen);
            Assert.Contains("5003 | New", screen);
            Assert.Empty(app.Device.Errors);
        }

        [Fact]
        public void ViewAndDelete_OnlyADocumentNotStartedCanBeDeleted()
        {
            using var app = AppSession.Start();
            // Keeps the seeded document 5001 to check later that it is gone from the store.
            var started = app.Store.Replenishments.Single();
            // Adds 5002, ready to pick, with 1 of its 2 drills already picked into transport bin
            // 10.
            app.Store.Replenishments.Add(new VelnovioApi.Replenishment
            {
                Id = 2, DocumentNumber = 5002, FromLocationCode = "MAIN", ToLocationCode = "STORE", Status = (int)ReplenishmentStatusEnum.ReadyToPick,
                Lines = { new ReplenishmentLine { Id = 3, ItemId = 1, FromBinId = 1, RequiredQty = 2, PickedQty = 1, TransportBinId = 10 } }
            });
            app.LoginBehindLicenceCheck();
            app.Execute("tap Replenishment", "tap List");

            // A document being picked shows its lines and cannot be deleted.
            var screen = app.Execute("tap 5002");
            Assert.Contains("Ready to pick", screen);
            Assert.Contains("Cordless drill 18V | 4006381333931 | Source bin: A-01-01 | Transport bin: T-001 | Required: 2 | Picked: 1", screen);
            // With a pick under way, the delete button is disabled.
            Assert.Contains("Delete replenishment (disabled)", screen);

            screen = app.Execute("back", "tap 5001");
            Assert.Contains("Wood screws 4x40 (200 pcs) | 96385074 | Source bin: A-01-01", screen);
            Assert.Contains("Vitamin C tablets | 4012345000016 | Source bin: B-01-01", screen);
            // 5001 is still New, so its delete button works.
            screen = app.Execute("tap Delete replenishment");

            Assert.Contains("Replenishment 5001 was deleted.", app.Device.Snackbars);
            Assert.DoesNotContain(started, app.Store.Replenishments);
            Assert.DoesNotContain("5001 |", screen);
            // The deleted document is off the list while 5002 remains.
            Assert.Contains("5002 | Ready to pick", screen);
            Assert.Empty(app.Device.Errors);
        }

        [Fact]
        public void Pick_MovesTheItemsFromTheirSourceBinsIntoTheTransportBin()
        {
            using var app = AppSession.Start();
            app.LoginBehindLicenceCheck();
            // Starts picking 5001 into transport bin T-001.
            app.Execute("tap Replenishment", "tap Pick", "tap 5001", "scan T-001");

            // A code of no line of the document is refused.
            var screen = app.Execute("scan 4001000000096");
            // A code that belongs to no line of the document is refused.
            Assert.Contains("The code 4001000000096 does not match the item.", screen);

            // The 10 typed screws cover the whole screw line, so the tablets come next.
            screen = app.Execute("answer OK", "type QuantityEnter 10", "tap ItemCodeEnter", "scan 96385074");
            Assert.Contains("Vitamin C tablets", screen);

            // Two batches lie in B-01-01: the batch page asks which one.
            screen = app.Execute("tap ItemCodeEnter", "scan 4012345000016");
            // The batch page lists the batches lying in the bin, L2402 among them.
            Assert.Contains("L2402", screen);
            app.Execute("type BatchNumber L2402", "type BestBeforeDate 06/30/2027");
            // 1 tablet of L2402 was picked, so 4 of the 5 remain.
            Assert.Equal(4, app.ViewModel<ReplenishmentPickScanBarcodeViewModel>().ProcessModel.QtyLeftToPick);

            screen = app.Execute("tap Transport bin full");
            // Picked counts the 10 screws plus 1 tablet; the 4 tablets left are marked not picked.
            Assert.Contains("Picked: 11", screen);
            Assert.Contains("Not picked: 4", screen);
            // Finish needs a confirmation before the document moves on.
            screen = app.Execute("tap Finish", "answer Finish");

            Assert.Contains("Replenishment 5001 is ready to put.", app.Device.Snackbars);
            Assert.IsType<ReplenishmentPickListViewModel>(app.ViewModel<ReplenishmentPickListViewModel>());
            Assert.DoesNotContain("5001 |", screen);
            var document = app.Store.Replenishments.Single();
            Assert.Equal((int)ReplenishmentStatusEnum.ReadyToPut, document.Status);
            var transportBin = app.Store.FindBin("T-001").Id;
            // T-001 now holds the 10 screws, and A-01-01 drops from 40 to 30.
            Assert.Equal(10, app.Store.QuantityInBin(transportBin, 2));
            Assert.Equal(30, app.Store.QuantityInBin(1, 2));
            Assert.Equal(1, app.Store.StockOf(transportBin).Single(s => s.ItemId == 5 && s.BatchNumber == "L2402").Quantity);
            // The tablet left only batch L2402 of B-01-01 (bin 4), which falls from 20 to 19.
            Assert.Equal(19, app.Store.StockOf(4).Single(s => s.BatchNumber == "L2402").Quantity);
            Assert.Empty(app.Device.Errors);
        }

        [Fact]
        public void Put_MovesThePickedItemsFromTheTransportBinIntoTheTargetBinAndClosesTheDocument()
        {
            using var app = AppSession.Start();
            // Puts the store in the state that picking 5001 into T-001 leaves.
            PickedIntoTransportBin(app.Store, "T-001");
            app.LoginBehindLicenceCheck();
            var screen = app.Execute("tap Replenishment", "tap Put", "scan T-001");
            // The default cursor position is the barcode: the item or bin field has the focus.
            Assert.Contains("BinOrItemCodeEnter:  *", screen);

            // An item not in the transport bin is refused.
            screen = app.Execute("type QuantityEnter 10", "enter", "scan 4006381333931");
            Assert.Contains("The code 4006381333931 does not match the item.", screen);

            // After OK, the screws are taken with the quantity 10 typed before the refusal.
            app.Execute("answer OK", "scan 96385074");
            screen = app.Execute("enter", "scan 4012345000016");
            Assert.Contains("Scan item or bin", screen);
            // The put list now holds 10 screws and 1 tablet.
            Assert.Equal(new[] { (2, 10), (5, 1) }, app.ViewModel<ReplenishmentPutEnterQuantityAndItemOrBinViewModel>().ProcessModel.ScannedItemDataParamsList.Select(i => (i.ItemId, i.PutQty)));
            // Scanning S-02 as the bin puts the listed items there. With nothing left in the
            // transport bin, the document closes.
            screen = app.Execute("enter", "scan S-02");

            Assert.Contains("Replenishment 5001 was closed.", app.Device.Snackbars);
            Assert.IsType<ReplenishmentPutScanTransportBinViewModel>(app.ViewModel<ReplenishmentPutScanTransportBinViewModel>());
            var document = app.Store.Replenishments.Single();
            Assert.Equal((int)ReplenishmentStatusEnum.Closed, document.Status);
            Assert.All(document.Lines, l => Assert.True(l.IsClosed));
            // The put empties T-001 completely.
            Assert.Empty(app.Store.StockOf(app.Store.FindBin("T-001").Id));
            var target = app.Store.FindBin("S-02").Id;
            // S-02 ends with 15 screws, 10 of them from this put.
            Assert.Equal(15, app.Store.QuantityInBin(target, 2));
            // The tablet keeps its batch L2402 in the target bin.
            Assert.Equal("L2402", app.Store.StockOf(target).Single(s => s.ItemId == 5).BatchNumber);
            Assert.Empty(app.Device.Errors);
        }

        /// <summary>
        /// Document 5001 as its pick leaves it: all 10 screws and 1 of the 5 tablets (batch L2402)
        /// picked into the transport bin, the rest not picked, ready to put.
        /// </summary>
        internal static void PickedIntoTransportBin(Store store, string transportBinName, ReplenishmentStatusEnum status = ReplenishmentStatusEnum.ReadyToPut)
        {
            // Assumes the seed holds exactly one document 5001 with at least two lines, the screws
            // first and the tablets second.
            var document = store.Replenishments.Single(r => r.DocumentNumber == 5001);
            var transportBin = store.FindBin(transportBinName).Id;
            var bbd = new DateTime(2027, 6, 30);
            // Moves 10 screws (item 2) without batch from bin 1; each move is asserted to return
            // null.
            Assert.Null(store.MoveStock(1, transportBin, 2, null, null, null, 10, "admin", "ReplenishmentPick", "Replenishment 5001"));
            // Moves 1 tablet (item 5) of batch L2402, with its best-before date, from bin 4.
            Assert.Null(store.MoveStock(4, transportBin, 5, null, "L2402", bbd, 1, "admin", "ReplenishmentPick", "Replenishment 5001"));
            // The line quantities match the moves: 10 screws picked, and of the 5 tablets 1 picked
            // and 4 not picked.
            document.Lines[0].PickedQty = 10;
            document.Lines[1].PickedQty = 1;
            document.Lines[1].NotPickedQty = 4;
            // Every line names the transport bin, and the status parameter defaults to ready to
            // put.
            document.Lines.ForEach(l => l.TransportBinId = transportBin);
            document.Status = (int)status;
            // Records the transport bin as holding this replenishment document.
            store.TransportBinAttachments.Add(new TransportBinAttachment { BinId = transportBin, DocumentType = (int)BinDocumentTypeEnum.Replenishment, DocumentId = document.Id });
        }
    }
}
