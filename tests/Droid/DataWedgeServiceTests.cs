/*
 * Tests the filter DataWedgeService applies to broadcast intents. Receive gives each intent to a
 * fresh service and collects the ScanDataReceived values. Scan builds an intent with the given
 * action, source extra and data string. Data is passed on only when the action is the app's, the
 * source is "scanner" and the data is not empty.
 */
using System.Collections.Generic;
using Android.Content;
using velnovio.Mobile.Droid.Services;
using Xunit;

namespace velnovio.Tests.Droid
{
    /// <summary>The rule of the hardware scanner's broadcasts: only scanner data of the app's action goes on.</summary>
    public class DataWedgeServiceTests
    {
        private static List<string> Receive(Intent intent)
        {
            var service = new DataWedgeService();
            var scans = new List<string>();
            service.ScanDataReceived += (sender, data) => scans.Add(data);
            // OnReceive is called with a null context; the service only needs the intent here.
            service.OnReceive(null, intent);
            return scans;
        }

        private static Intent Scan(string action, string source, string data)
        {
            return new Intent(action)
                .PutExtra("com.symbol.datawedge.source", source)
                .PutExtra("com.symbol.datawedge.data_string", data);
        }

        [Fact]
        public void OnlyScannerDataOfTheAppsActionIsPassedOn()
        {
            // This is the action MainActivity configures DataWedge to broadcast with.
            const string action = "com.velnovio.mobile.zebra_scan";

            Assert.Equal(new[] { "A-01-01" }, Receive(Scan(action, "scanner", "A-01-01")));
            Assert.Empty(Receive(Scan("com.other.app.scan", "scanner", "A-01-01")));
            Assert.Empty(Receive(Scan(action, "msr", "A-01-01")));
            Assert.Empty(Receive(Scan(action, "scanner", "")));
            Assert.Empty(Receive(Scan(action, "scanner", null)));
            Assert.Empty(Receive(Scan(action, null, "A-01-01")));
        }
    }
}
