/*
 * Each test starts a fresh AppSession, logs in past the licence check and drives the app through
 * text commands ("tap", "type", "answer", "menu", "back"), then reads back the rendered screen,
 * the snackbars and the test store. What login reads, such as database settings or a user's
 * password expiry, is put in the store before logging in. A server-side change a later step must
 * meet, such as a new bin or dropped sessions, is made after logging in. Most tests end by
 * checking that the device recorded no errors.
 */
using System;
using System.Linq;
using velnovio.Mobile.Features.Login;
using velnovio.Mobile.Features.Programs;
using velnovio.Mobile.Features.PutToStock;
using velnovio.MobileShared.Interfaces;
using velnovio.MobileShared.Services.Authentication;
using velnovio.MobileShared.Services.Stock;
using velnovio.Tests.Support;
using VelnovioApi;
using Xunit;

namespace velnovio.Tests.Jobs.Shell
{
    /// <summary>Behind the licence check: the location picker, the programs, the flyout with Settings and Log out, and a session the server no longer knows.</summary>
    public class ShellTests
    {
        [Fact]
        public void AFirstLoginPicksTheLocationThenShowsThePrograms()
        {
            using var app = AppSession.Start();
            // The setting must be in the store before login, because login is where the database's
            // settings are read; a null location leaves the session on the location picker.
            app.Store.Settings["MobileAnalyticsCollection"] = "true";
            app.LoginBehindLicenceCheck(location: null);

            // The database turns analytics on: the user is the analytics visitor.
            Assert.Equal("admin@DEMO", Microsoft.AppCenter.AppCenter.UserId);
            // Both analytics services get user and database joined by "@", but in different case:
            // upper case for one, lower case for the other.
            Assert.Equal("admin@demo", PendoSDKXamarin.PendoInterface.Sessions.Last().VisitorId);

            var screen = app.Screen;
            Assert.IsType<LocationPicker>(app.CurrentPage);
            // Before anything is chosen, the picker shows MAIN.
            Assert.Contains("Location: MAIN - Main warehouse", screen);

            // p1 opens the list of the server's locations, and answering with a row selects it;
            // Start then confirms the choice.
            screen = app.Execute("tap p1");
            Assert.Contains("| STORE - Shop floor", screen);
            screen = app.Execute("answer STORE - Shop floor", "tap Start");

            Assert.IsType<ProgramsPage>(app.CurrentPage);
            Assert.Contains("[r1] Put to stock", screen);
            Assert.Equal("STORE", app.Resolve<IAppSettings>().LocationCode);
            // Confirming a location loads its bins. The snackbar shows the load ran, and a STORE
            // bin from the store is then known to the bin service.
            Assert.Contains("Loading bins...", app.Device.Snackbars);
            Assert.True(app.UiAwait(() => app.Resolve<IBinService>().BinExists(app.Store.Bins.First(b => b.LocationCode == "STORE").Name)));
            Assert.Empty(app.Device.Errors);
        }

        [Fact]
        public void TheProgramsShowTheUsersJobsInOrderAndATapOpensOne()
        {
            using var app = AppSession.Start();
            // Five and a half days show as "5 days" in the snackbar below, so the half day is
            // dropped, not rounded up.
            app.Store.FindUser("picker").PasswordExpiresOn = DateTime.Now.AddDays(5.5);
            app.LoginBehindLicenceCheck("picker", "picker123");

            // The picker may put to stock (PP4), take from stock (PP9) and pick (PP3); item info needs nothing.
            var screen = app.Screen;
            // The rows are compared as one block, so both the order and the absence of any other
            // job between them are checked; the next line checks that no fifth row follows.
            Assert.Contains("== Programs ==\n[r1] Put to stock\n[r2] Take from stock\n[r3] Picklist\n[r4] Item info\n", screen);
            Assert.DoesNotContain("[r5]", screen);
            Assert.Contains("Your password expires in 5 days.", app.Device.Snackbars);

            // The tile is tapped by its label. Put to stock's first page then has a view model to
            // resolve.
            app.Execute("tap Put to stock");
            Assert.NotNull(app.ViewModel<PutToStockEnterQtyAndBarcodeViewModel>());
            Assert.Empty(app.Device.Errors);
        }

        [Fact]
        public void PickToBoxIsOfferedOnlyWhenTheDatabaseEnablesIt()
        {
            using var app = AppSession.Start();
            app.Store.Settings["PickToBoxFeatureEnabled"] = "false";
            app.LoginBehindLicenceCheck();

            var screen = app.Screen;
            // On-demand delivery is directly followed by the picklist, so no pick to box row sits
            // between them.
            Assert.Contains("[r8] On-demand delivery\n[r9] Picklist\n", screen);
            Assert.DoesNotContain("Pick to box", screen);
            // Admin's login sets no password expiry, unlike the picker's in the test above, so no
            // password snackbar appears.
            Assert.DoesNotContain(app.Device.Snackbars, s => s.Contains("password"));
        }

        [Fact]
        public void TheSettingsChangeTheDeviceSettingsAndReloadTheBins()
        {
            using var app = AppSession.Start();
            app.LoginBehindLicenceCheck();

            var screen = app.Execute("menu", "tap Settings");
            // The default login picks MAIN, so the settings start with it.
            Assert.Contains("[r1] Pick location | MAIN", screen);

            // Default quantity on its own page; location from the server's list; cursor position.
            app.Execute("tap Default quantity displayed", "type e1 5", "back");
            app.Execute("tap Pick location", "answer STORE - Shop floor");
            screen = app.Execute("tap Default cursor position", "answer Quantity");
            Assert.Contains("[r1] Pick location | STORE", screen);
            Assert.Contains("Default quantity displayed | 5", screen);
            Assert.Contains("Default cursor position | Quantity", screen);
            var settings = app.Resolve<IAppSettings>();
            // The choices reach the device settings the rest of the app reads, not only the
            // settings page.
            Assert.Equal(("STORE", 5), (settings.LocationCode, settings.DefaultQuantity));

            // A bin added at the server is known once the bins are reloaded.
            app.Store.Bins.Add(new Bin { Id = 9001, Name = "NEW-01", LocationCode = "STORE", SortNumber = 9001 });
            // The bin service answers from the bins it already loaded, so a bin added at the
            // server stays unknown until Reload bins fetches them again.
            Assert.False(app.UiAwait(() => app.Resolve<IBinService>().BinExists("NEW-01")));
            app.Execute("tap Reload bins");
            Assert.True(app.UiAwait(() => app.Resolve<IBinService>().BinExists("NEW-01")));

            // Put to stock now starts with the default quantity.
            app.Execute("menu", "tap Programs", "tap Put to stock");
            // The put to stock page reads the default quantity when it opens, so the 5 set above
            // shows up here.
            Assert.Equal(5, app.ViewModel<PutToStockEnterQtyAndBarcodeViewModel>().Quantity);
            Assert.Empty(app.Device.Errors);
        }

        [Fact]
        public void LogOutReturnsToTheLoginPageAndTheNextUserSeesTheirOwnPrograms()
        {
            using var app = AppSession.Start();
            app.LoginBehindLicenceCheck();

            var screen = app.Execute("menu");
            // The flyout heads its three entries with the logged-in user's name.
            Assert.Contains("admin\n[r1] Programs\n[r2] Settings\n[r3] Log out", screen);
            screen = app.Execute("tap Log out");

            Assert.IsType<LoginPage>(app.CurrentPage);
            // The username field comes back empty after logging out.
            Assert.Contains("UsernameEntry:  *", screen);
            Assert.False(app.Resolve<IAuthenticationService>().IsAuthenticated);

            // A second login in the same app session shows the picker's four programs and the
            // picker's name, so nothing of admin's is kept.
            app.LoginBehindLicenceCheck("picker", "picker123");
            Assert.Contains("[r4] Item info\n", app.Screen);
            Assert.Contains("picker\n[r1] Programs", app.Execute("menu"));
            Assert.Empty(app.Device.Errors);
        }

        [Fact]
        public void ASessionTheServerNoLongerKnowsAsksToLogInAgain()
        {
            using var app = AppSession.Start();
            app.LoginBehindLicenceCheck();
            // Once the store's sessions are cleared, the server no longer knows the session the
            // app holds, and the bin reload that follows is its first call to be refused.
            app.Store.Sessions.Clear();

            var screen = app.Execute("menu", "tap Settings", "tap Reload bins");
            Assert.Contains("| Your session has expired. Please log in again.", screen);
            screen = app.Execute("answer OK");

            // The dialog leads back to the login page, not to the settings.
            Assert.IsType<LoginPage>(app.CurrentPage);
            Assert.Contains("(Login)", screen);
            Assert.Empty(app.Device.Errors);
        }
    }
}
