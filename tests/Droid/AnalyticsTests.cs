using System.Linq;
using Microsoft.AppCenter;
using Microsoft.AppCenter.Analytics;
using PendoSDKXamarin;
using Sdk.BriveRen;
using velnovio.Tests.Support;
using Xamarin.Forms;
using Xunit;

namespace velnovio.Tests.Droid
{
    /// <summary>Analytics: the app's AnalyticsService reaches the analytics SDK (Pendo, with its page traversal) and AppCenter.</summary>
    public class AnalyticsTests
    {
        [Fact]
        public void EveryShownPageIsTraversedAndNoted()
        {
            using var app = AppSession.Start();

            // The login page's "Change" label has a tap recognizer: the traversal tags it.
            var change = app.Ui(() => (Label)app.CurrentPage.FindByName("ChangeLabel"));
            Assert.Single(change.Effects.OfType<AlsatoEffect>());
            Assert.Equal("velnovio.Mobile.Features.Login.LoginPage", PendoInterface.Screens.Last());
        }

        [Fact]
        public void AnAnalyticsSessionFollowsTheUserWhenTheDatabaseAllowsIt()
        {
            using var app = AppSession.Start();
            var sessions = PendoInterface.Sessions.Count;
            var events = PendoInterface.Events.Count;
            var appCenterEvents = Analytics.TrackedEvents.Count;
            app.Store.Settings["MobileAnalyticsCollection"] = "true";
            app.LoginBehindLicenceCheck();

            var session = PendoInterface.Sessions.Skip(sessions).Single();
            Assert.Equal(("admin@demo", "DEMO", "1.0", false), (session.VisitorId, session.AccountId, session.VisitorData["version"], session.Ended));
            Assert.Equal("admin@DEMO", AppCenter.UserId);
            Assert.Contains(typeof(Analytics), AppCenter.Services);

            // Opening a program tracks its page; an item that is not found tracks an error, to AppCenter too.
            app.Execute("tap Item info", "type BarcodeEntry 0000", "enter");
            var tracked = PendoInterface.Events.Skip(events).ToList();
            Assert.Contains(tracked, e => e.Name == "Page View" && (string)e.Properties["ScreenName"] == "Item info - ItemInfoScanBarcodePage");
            Assert.Contains(tracked, e => e.Name == "Error" && e.VisitorId == "admin@demo");
            Assert.Contains(Analytics.TrackedEvents.Skip(appCenterEvents), e => e.Key == "Error" && e.Value["CurrentScreen"] == "Item info - ItemInfoScanBarcodePage");
            Assert.Equal("velnovio.Mobile.Features.ItemInfo.ItemInfoScanBarcodePage", PendoInterface.Screens.Last());

            // When the database turns analytics off, the next login ends the session.
            app.Execute("answer OK");
            app.Store.Settings["MobileAnalyticsCollection"] = "false";
            app.LoginBehindLicenceCheck();
            Assert.True(session.Ended);
            Assert.False(Analytics.IsEnabled);
        }
    }
}
