using System;
using System.IO;
using System.Linq;
using velnovio.Infrastructure.Common.Standard.Dtos;
using velnovio.Mobile.Features.Login;
using velnovio.MobileShared.Core.Licensing;
using velnovio.MobileShared.Interfaces;
using velnovio.MobileShared.Providers.Interfaces;
using velnovio.MobileShared.ServiceClient.Interfaces;
using velnovio.MobileShared.Services.Analytics.Interfaces;
using velnovio.Tests.Support;
using Xunit;

namespace velnovio.Tests.Jobs.Shell
{
    /// <summary>Logging in on the login page as the app starts, and the update page it may open.</summary>
    public class LoginTests
    {
        private static string EnterDatabase(AppSession app) =>
            app.Execute("type ClientIdEntry " + AppSession.ClientId, "type ApiUriEntry " + app.Server.BaseAddress, "tap Next");

        [Fact]
        public void LoginChecksTheFieldsAndThePasswordThenEndsAtTheLicenceRefusal()
        {
            using var app = AppSession.Start();
            EnterDatabase(app);

            // Empty fields: the ones missing are listed and nothing is sent.
            var screen = app.Execute("type PasswordEntry x", "tap Login");
            Assert.Contains("| Enter your credentials:\nUsername\n", screen);
            app.Execute("answer OK");

            // A wrong password: the server refuses the sign-in.
            screen = app.Execute("type UsernameEntry " + AppSession.User, "type PasswordEntry wrong", "tap Login");
            Assert.Contains("| Login failed.", screen);
            app.Execute("answer OK");
            Assert.Empty(app.Store.Sessions);

            // The right password signs in at the server, and the licence server refuses the session:
            // the user stays on the login page with the credentials kept, and no job can be opened.
            screen = app.Execute("type PasswordEntry " + AppSession.Password, "tap Login");
            Assert.Contains("No license is available for this device.", screen);
            screen = app.Execute("answer OK");
            Assert.Equal(AppSession.User, Assert.Single(app.Store.Sessions).Username);
            Assert.IsType<LoginPage>(app.CurrentPage);
            Assert.Contains("UsernameEntry: admin\n", screen);
            Assert.Contains("PasswordEntry: ********", screen);
            Assert.DoesNotContain("dialog", screen);

            // The refusal stays in force on later activity: no session is held to renew.
            app.Ui(() => app.Resolve<ILicensingService>().TryUpdateLastActivity(true));
            Assert.IsType<LoginPage>(app.CurrentPage);
            Assert.Empty(app.Device.Errors);
        }

        [Fact]
        public void AnAddressThatIsNoUrlStopsTheLoginBeforeTheServer()
        {
            using var app = AppSession.Start();
            app.Execute("type ClientIdEntry " + AppSession.ClientId, "type ApiUriEntry not a url", "tap Next",
                "type UsernameEntry " + AppSession.User, "type PasswordEntry " + AppSession.Password);

            Assert.Contains("| Please enter a valid URL.", app.Execute("tap Login"));
            app.Execute("answer OK");
            Assert.Empty(app.Store.Sessions);

            // The address typed without its scheme is the server's host and port: https is assumed.
            app.Execute("tap Change", "type ApiUriEntry localhost", "tap Next", "tap Login");
            Assert.Equal("https://localhost/", app.Resolve<ILoginSettings>().ApiUri.ToString());
            Assert.Empty(app.Store.Sessions);
        }

        [Fact]
        public void TheVersionCheckStopsTheLoginWithItsThreeOutcomes()
        {
            using var app = AppSession.Start();
            EnterDatabase(app);
            app.Execute("type UsernameEntry " + AppSession.User, "type PasswordEntry " + AppSession.Password);

            // A newer version: update from the store.
            app.Store.ClientVersion.LatestVersion = "1.1";
            Assert.Contains("| Please update the app from Google Play.", app.Execute("tap Login"));
            app.Execute("answer OK");

            // The app's version 1.0 is below the minimum, no newer one: not compatible.
            app.Store.ClientVersion.LatestVersion = "1.0";
            app.Store.ClientVersion.MinimumVersion = "1.0.1";
            Assert.Contains("| App version 1.0 is not compatible with the server. Please install version 1.0.", app.Execute("tap Login"));
            app.Execute("answer OK");

            // An older version is the latest: the page to go back to it.
            app.Store.ClientVersion.LatestVersion = "0.9";
            app.Store.ClientVersion.MinimumVersion = "0.9";
            var screen = app.Execute("tap Login");
            Assert.IsType<ApplicationUpdatePage>(app.CurrentPage);
            Assert.Contains("(Downgrade)", screen);
            Assert.DoesNotContain("No license", screen);
            Assert.Empty(app.Device.Errors);
        }

        [Fact]
        public void TheUpdatePageOpensTheDowngradeAndInstallsAnUpdate()
        {
            using var app = AppSession.Start();
            EnterDatabase(app);
            app.Store.ClientVersion.LatestVersion = "0.9";
            app.Execute("type UsernameEntry " + AppSession.User, "type PasswordEntry " + AppSession.Password, "tap Login");

            // Downgrade: the older version's download address opens in the browser.
            app.Execute("tap Downgrade");
            Assert.Equal(app.Server.BaseAddress + "downloads/velnovio.Mobile-1.0.0.apk", Xamarin.Essentials.Launcher.Opened.Last().ToString());

            // Update: the page downloads the version the server offers and hands it to the installer.
            app.Store.ClientVersion.LatestVersion = "1.1";
            var version = app.UiAwait(() => app.Resolve<IClientsServiceClient>().GetLatestVersion());
            var intents = app.Device.StartedIntents.Count;
            // A download the server refuses is no update package: the update fails.
            var missing = app.Ui(() => new ApplicationUpdatePage(new ClientVersionInfoDto { LatestVersion = "1.1", DownloadUri = version.DownloadUri + ".missing" },
                app.Resolve<IApplicationProvider>(), app.Resolve<IAnalyticsService>()));
            app.UiAwait(() => app.CurrentPage.Navigation.PushModalAsync(missing));
            Assert.Contains("The update failed.", app.Execute("tap Update"));
            Assert.Equal(intents, app.Device.StartedIntents.Count);
            app.Execute("answer OK");

            var page = app.Ui(() => new ApplicationUpdatePage(version, app.Resolve<IApplicationProvider>(), app.Resolve<IAnalyticsService>()));
            app.UiAwait(() => app.CurrentPage.Navigation.PushModalAsync(page));
            app.Execute("tap Update");

            var install = app.Device.StartedIntents.Last();
            Assert.Equal("android.intent.action.INSTALL_PACKAGE", install.Action);
            var apk = Path.Combine(app.Resolve<IApplicationProvider>().GetApplicationService().GetUpdatesDirectory(), "velnovioMobile.update.apk");
            Assert.Equal(File.ReadAllBytes(Path.Combine(AppContext.BaseDirectory, "downloads", "velnovio.Mobile-1.0.0.apk")), File.ReadAllBytes(apk));
            Assert.NotSame(page, app.CurrentPage);
            Assert.Empty(app.Device.Errors);
        }
    }
}
