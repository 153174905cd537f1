/*
 * Tests the app from a fresh start: the login page, the step from client and server to user and
 * password, and how scans feed the focused entry. Each session logs in against the session's own
 * test server. A valid login still ends at the licence refusal, and the app stays on the login
 * page.
 */
using System.Linq;
using velnovio.Mobile.Features.Login;
using velnovio.Tests.Support;
using Xunit;

namespace velnovio.Tests.Droid
{
    /// <summary>The app as the device starts it: splash, main activity, the login page.</summary>
    public class StartTests
    {
        [Fact]
        public void StartingShowsTheLoginPageWithItsFields()
        {
            using var app = AppSession.Start();

            // The client ID entry holds the focus, shown by " *".
            Assert.IsType<LoginPage>(app.CurrentPage);
            var screen = app.Screen;
            Assert.Contains("[e1] ClientIdEntry:  *", screen);
            Assert.Contains("[e2] ApiUriEntry: ", screen);

            // Entries can be addressed by name, or by their bracketed label such as e1, as the
            // next test does.
            screen = app.Execute("type ClientIdEntry " + AppSession.ClientId, "type ApiUriEntry " + app.Server.BaseAddress, "tap Next");
            Assert.Contains("UsernameEntry:  *", screen);
            Assert.Contains("PasswordEntry: ", screen);
            Assert.Contains("(Login)", screen);
            Assert.Empty(app.Device.Errors);
        }

        [Fact]
        public void LoginEndsAtTheLicenceRefusalAndStaysOnTheLoginPage()
        {
            using var app = AppSession.Start();

            // Correct client, server, user and password are given; the login still stops at the
            // licence message.
            var screen = app.Execute("type e1 " + AppSession.ClientId, "type e2 " + app.Server.BaseAddress, "tap Next",
                "type UsernameEntry " + AppSession.User, "type PasswordEntry " + AppSession.Password, "tap Login");

            Assert.Contains("No license is available for this device.", screen);
            screen = app.Execute("answer OK");
            // After OK the app remains on the login page with no dialog left.
            Assert.IsType<LoginPage>(app.CurrentPage);
            Assert.DoesNotContain("dialog", screen);
            Assert.Empty(app.Device.Errors);
        }

        [Fact]
        public void AScanReachesTheFocusedEntryAndCompletesIt()
        {
            using var app = AppSession.Start();
            app.Execute("type e1 " + AppSession.ClientId, "type e2 " + app.Server.BaseAddress, "tap Next");

            // MainActivity configured DataWedge to broadcast scans with the app's intent action.
            Assert.Contains(app.Device.Broadcasts, b => b.GetBundleExtra("com.symbol.datawedge.api.SET_CONFIG")?.GetBundle("PLUGIN_CONFIG")
                ?.GetBundle("PARAM_LIST")?.GetString("intent_action") == "com.velnovio.mobile.zebra_scan");

            // The user name field has the focus; its Completed moves the focus to the password.
            var screen = app.Execute("scan " + AppSession.User);
            // The scanned text fills the user name entry, and the focus marker has moved to the
            // password entry.
            Assert.Contains("UsernameEntry: admin\n", screen);
            Assert.Contains("PasswordEntry:  *", screen);

            // The password's Completed logs in, up to the licence check.
            screen = app.Execute("scan " + AppSession.Password);
            Assert.Contains("No license is available for this device.", screen);
            Assert.Empty(app.Device.Errors);
        }
    }
}
