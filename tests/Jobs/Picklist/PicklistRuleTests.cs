/*
 * Pins down rules of the picklist jobs at two levels. Through the AppSession UI it checks which
 * scan starts a picklist, when a picklist ends, how the picking threshold and split settings
 * decide between counting and one-by-one scans, and continuous serial scanning. It also checks the
 * rules directly, calling ScanInModel, ValidationHelper.IsScannedCodeValid and
 * InputActionHelper.FindAction with services resolved from the session. In the direct checks, a
 * non-null validation result means the code is refused and null means it is accepted.
 */
using System;
using System.Linq;
using velnovio.Infrastructure.Common.Standard.Core;
using velnovio.Infrastructure.Common.Standard.Dtos.Bins;
using velnovio.Mobile.Helpers;
using velnovio.MobileShared.Enums;
using velnovio.MobileShared.Helpers;
using velnovio.MobileShared.Models.Common;
using velnovio.MobileShared.ServiceClient.Interfaces;
using velnovio.MobileShared.Services.VelnovioSettings;
using velnovio.Tests.Support;
using Xunit;

namespace velnovio.Tests.Jobs.Picklist
{
    /// <summary>The rules the picklist jobs rest on: which picklist a scan starts, which item a code names, when a picklist ends, when pieces are counted.</summary>
    public class PicklistRuleTests
    {
        [Fact]
        public void APicklistIsStartedByItsOwnNumberOrWithABinGroup()
        {
            using var app = AppSession.Start();
            app.LoginBehindLicenceCheck();

            // Pick to box lists base picklists only: a split one points to its base.
            Assert.Contains("Please scan the base picklist 502.", app.Execute("tap Pick to box", "scan 503"));
            // An unknown picklist number and a known picklist with an unknown bin group suffix
            // give different messages.
            Assert.Contains("Picklist not found.", app.Execute("answer OK", "scan 999"));
            Assert.Contains("Picklist combination not found.", app.Execute("answer OK", "scan 501-Z"));
            // 501-B starts picklist 501 limited to bin group B, which holds a single item.
            var screen = app.Execute("answer OK", "scan 501-B");
            Assert.Contains("Vitamin C tablets", screen);
            Assert.Contains("1\n/\n1\n", screen);
        }

        [Fact]
        public void APicklistEndsWhenItsLastItemIsPicked()
        {
            using var app = AppSession.Start();
            app.LoginBehindLicenceCheck();

            // Without a transport bin the item is only marked picked in its own bin.
            var screen = app.Execute("tap Picklist", "tap 504", "tap Skip", "scan 96385074");
            Assert.Contains("Picklist 504 finished.", screen);
            Assert.Contains("Open picklists", screen);
            var line = app.Store.FindOrderLine(801);
            Assert.Equal((1, "admin"), (line.BinId.Value, line.PickedBy));
            // The 40 screws are still in bin 1, so without a transport bin the stock is not moved.
            Assert.Equal(40, app.Store.QuantityInBin(1, 2));
        }

        [Fact]
        public void PiecesAboveTheThresholdAreCountedElseSplitOneByOne()
        {
            using var app = AppSession.Start();
            // Both limits are set before login. The checks below show 3 pieces counted at once and
            // 2 scanned one by one.
            app.Store.Settings["SmartPickingThreshold"] = "1";
            app.Store.Settings["MaxPickSplittingQuantity"] = "2";
            app.LoginBehindLicenceCheck();

            // Pick to box: both screws of line 102 at once.
            app.Execute("tap Pick to box", "tap 501", "scan 4006381333931", "scan 1", "scan 96385074");
            // Typing 2 and Continue counts both screws, and a single box scan boxes them.
            app.Execute("type QuantityEntry 2", "tap Continue", "scan 1", "back", "back", "back");
            Assert.Equal((2, app.Store.FindOrderLine(101).BoxKey), (app.Store.FindOrderLine(102).Quantity, app.Store.FindOrderLine(102).BoxKey));

            // Scan in: 3 cable ties are above 2, 2 drills are not and go one by one.
            app.Execute("tap Scan in", "scan 502", "scan 4001000000089", "type QuantityEntry 3", "tap Continue", "scan 11", "scan 4006381333931", "scan 11");
            var lines = app.Store.CustomerOrders.Single(o => o.OrderNr == 10003).Lines;
            // Ordered by item and then boxed first: one drill line of 1 boxed, one left unboxed,
            // and the ties' single line of 3 boxed.
            Assert.Equal(new[] { (1, 1, true), (1, 1, false), (9, 3, true) },
                lines.Select(l => (l.ItemId, l.Quantity, l.BoxKey != null)).OrderBy(l => l.ItemId).ThenBy(l => !l.Item3));
        }

        [Fact]
        public void UniqueBatchItemsAreScannedOneAfterTheOtherWhenContinuousScanningIsOn()
        {
            using var app = AppSession.Start();
            app.Store.Settings["OrderScanContinuousScanning"] = "true";
            // Adds a line of 2 power banks (item 7) from bin 5 to picklist 502, on the third order
            // in the list.
            app.Store.CustomerOrders[2].Lines.Add(new VelnovioApi.OrderLine { Id = 303, ItemId = 7, Quantity = 2, Status = "FUS", PicklistId = 502, BinId = 5 });
            app.LoginBehindLicenceCheck();

            // Three NEXT taps reach the added line. Scanning its code opens serial entry for piece
            // 1 of 2.
            var screen = app.Execute("tap Pick to box", "tap 502", "tap NEXT", "tap NEXT", "tap NEXT", "scan 4001000000072");
            Assert.Contains("1/2", screen);
            screen = app.Execute("type e1 PB-0009", "tap Continue");
            // A serial number not stocked in bin 5 is refused.
            Assert.Contains("The serial number is not in this bin.", screen);
            // PB-0002 is accepted and box 11 is scanned, after which serial entry for the second
            // piece opens without another item scan.
            app.Execute("answer OK", "type e1 PB-0002", "tap Continue", "scan 11");
            screen = app.Execute("type e1 PB-0003", "tap Continue");
            // After the second serial, the job moves on to the next order's screen.
            Assert.Contains("Order 10003 Clara Jensen", screen);

            var boxed = app.Store.CustomerOrders[2].Lines.Where(l => l.ItemId == 7).Select(l => l.SerialNumber).OrderBy(n => n);
            Assert.Equal(new[] { "PB-0002", "PB-0003" }, boxed);
            // Only the boxed serials left stock; PB-0001 stays in bin 5.
            Assert.Equal(new[] { "PB-0001" }, app.Store.StockOf(5).Where(s => s.ItemId == 7).Select(s => s.SerialNumber));
        }

        [Fact]
        public void AScannedCodeMustNameAnOpenItemOnTheTransportBinWithAPickableLine()
        {
            using var app = AppSession.Start();
            app.LoginBehindLicenceCheck();
            // Wraps the resolved services in Lazy, the form IsScannedCodeValid takes.
            var settings = new Lazy<IVelnovioSettingsService>(app.Resolve<IVelnovioSettingsService>());
            var orders = new Lazy<ICustomerOrderServiceClient>(app.Resolve<ICustomerOrderServiceClient>());
            var client = app.Resolve<IPicklistServiceClient>();
            // Builds the scan-in model of picklist 501 from its picklist detail inside UiAwait.
            var picklist = app.UiAwait(async () => new ScanInModel(501, false, await client.GetPicklistDetail(501, true), true, null));

            // Only the current item, or any open one, which then becomes the current one.
            picklist.SwitchItemOnPicklist(picklist.Items.First(i => i.ItemInfo.Id == 1));
            // The screws are refused while the drill is current.
            Assert.NotNull(app.UiAwait(() => ValidationHelper.IsScannedCodeValid("96385074", settings, picklist, orders, true, true)));
            // The bulb, an open item, is accepted and becomes the current item, as the next assert
            // shows.
            Assert.Null(app.UiAwait(() => ValidationHelper.IsScannedCodeValid("036000291452", settings, picklist, orders)));
            Assert.Equal(3, picklist.CurrentItem.ItemInfo.Id);

            // An item already put into a box is no longer open.
            picklist.CurrentItem.Deleted = true;
            // Once deleted, the bulb is refused.
            Assert.NotNull(app.UiAwait(() => ValidationHelper.IsScannedCodeValid("036000291452", settings, picklist, orders)));

            // On a transport bin only its items count; a line shipped meanwhile may not be picked.
            Assert.NotNull(app.UiAwait(() => ValidationHelper.IsScannedCodeValid("96385074", settings, picklist, orders, transportBin: new BinDto { Id = 10, Name = "T-001" })));
            app.Store.FindOrderLine(102).Status = "AUS";
            Assert.NotNull(app.UiAwait(() => ValidationHelper.IsScannedCodeValid("96385074", settings, picklist, orders)));
            // With A-01-01 as the transport bin, the open drill stocked there is accepted.
            Assert.Null(app.UiAwait(() => ValidationHelper.IsScannedCodeValid("4006381333931", settings, picklist, orders, transportBin: new BinDto { Id = 1, Name = "A-01-01" })));
        }

        [Theory]
        [InlineData("BOXRANGE", InputActionEnum.BoxRange)]
        [InlineData(" boxes ", InputActionEnum.Boxes)]
        [InlineData("501", null)]
        [InlineData("4006381333931", null)]
        [InlineData("BOX", null)]
        public void SpecialBarcodesNameTheirAction(string scanned, InputActionEnum? action)
        {
            // BOXRANGE and " boxes " name actions, so spaces and letter case around a special
            // barcode are ignored. A picklist number, an item code and the bare prefix BOX name
            // none.
            Assert.Equal(action, InputActionHelper.FindAction(scanned));
        }
    }
}
