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
            app.Store.TransportBinAttachments.Add(new TransportBinAttachment { BinId = 11, DocumentType = (int)BinDocumentTypeEnum.Picklist, DocumentId = 502 });
            app.LoginBehindLicenceCheck();

            // T-002 holds picklist 502's goods, so picking goes into the free T-001.
            var screen = app.Execute("tap Picklist", "tap 501", "scan T-002");
            Assert.Contains("The transport bin is in use by picklist 502.", screen);
            app.Execute("answer OK", "scan T-001");
            screen = app.Execute("scan 96385074");
            Assert.Contains("The code 96385074 does not match the item.", screen);
            app.Execute("answer OK", "scan 4006381333931", "scan 96385074");

            screen = app.Execute("tap Transport bin full");
            Assert.Contains("Picked: 3", screen);
            Assert.Contains("Not picked: 4", screen);
            var lines = app.Store.OrderLines.Where(l => l.Id == 101 || l.Id == 102).ToList();
            Assert.All(lines, l => Assert.Equal((10, "admin"), (l.BinId.Value, l.PickedBy)));
            Assert.Equal(3, app.Store.StockOf(10).Sum(s => s.Quantity));
            Assert.Equal((11, 38), (app.Store.QuantityInBin(1, 1), app.Store.QuantityInBin(1, 2)));
        }
    }
}
