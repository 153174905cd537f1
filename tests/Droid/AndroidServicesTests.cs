/*
 * Tests for the Android services the app gets from its container and DependencyService. Each test
 * starts its own AppSession in a using block and drives the app through text commands such as
 * "type", "tap", "answer" and "scan". It then checks the text rendering of the screen, or the
 * device's record of sounds, snackbars, intents and errors. The services covered are the numeric
 * dialog, the feedback sounds, the culture-based language, the application and update services,
 * and the display-sized box label. Delegates that touch app objects are run through Ui or UiAwait,
 * and their results come back to the test.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using velnovio.Infrastructure.Common.Standard.Enums;
using velnovio.Mobile.Controls;
using velnovio.Mobile.Providers;
using velnovio.Mobile.Resources;
using velnovio.Mobile.Services.Application;
using velnovio.MobileShared.Constants;
using velnovio.MobileShared.Interfaces.Core.Services;
using velnovio.MobileShared.Providers.Interfaces;
using velnovio.MobileShared.ServiceClient.Interfaces;
using velnovio.MobileShared.Services.Analytics.Interfaces;
using velnovio.Tests.Support;
using Xamarin.Forms;
using Xunit;

namespace velnovio.Tests.Droid
{
    /// <summary>The Android services the app reaches through DependencyService and its container.</summary>
    public class AndroidServicesTests
    {
        [Fact]
        public void TheNumberDialogTakesAPositiveNumberUpToItsMaximum()
        {
            using var app = AppSession.Start();
            var alert = app.Resolve<IAlert>();

            // The dialog is opened with default 2, maximum 5 and the message format "At most {0}".
            // The returned task stays incomplete until the dialog is answered. The " *" after the
            // field marks the focused entry.
            var answer = app.Ui(() => alert.DialogWithNumberInputPositive("Boxes", "How many boxes?", "Number", "OK", 2, 5, "At most {0}"));
            var screen = app.Screen;
            Assert.Contains("+-- dialog: Boxes", screen);
            Assert.Contains("| Number: 2 *", screen);
            // The last sound the device recorded once the dialog is open must be the error sound.
            Assert.Equal("raw/error", app.Device.Sounds.Last());

            // The empty, non-numeric, zero, negative and above-maximum inputs are each refused
            // with the formatted message, and the task stays pending. "d1" addresses the dialog's
            // field.
            foreach (var wrong in new[] { "", "x", "0", "-1", "6" })
            {
                screen = app.Execute("type d1 " + wrong, "answer OK");
                Assert.Contains("! At most 5", screen);
                Assert.False(answer.IsCompleted);
            }

            // The maximum itself is accepted, so the upper bound is inclusive; the dialog closes
            // and the task yields 5.
            app.Execute("type d1 5", "answer OK");
            Assert.DoesNotContain("dialog", app.Screen);
            Assert.Equal(5, answer.Result);

            // Called without a maximum, the dialog accepts 1000.
            answer = app.Ui(() => alert.DialogWithNumberInputPositive("Boxes", "How many boxes?", "Number", "OK"));
            app.Execute("type d1 1000", "answer OK");
            Assert.Equal(1000, answer.Result);

            // Cancel yields null instead of a number.
            answer = app.Ui(() => alert.DialogWithNumberInputPositive("Boxes", "How many boxes?", "Number", "OK"));
            app.Execute("answer Cancel");
            Assert.Null(answer.Result);
            Assert.Empty(app.Device.Errors);
        }

        [Fact]
        public void AFailedContinueSoundsTheErrorAndAPassedOneTheSuccess()
        {
            using var app = AppSession.Start();
            // Logs in far enough to reach the menu tiles used below.
            app.LoginBehindLicenceCheck();
            app.Execute("tap Bin info");

            // An unknown bin shows its message and records exactly one sound, the error sound.
            var screen = app.Execute("type BinEntry ZZZ", "enter");
            Assert.Contains("Bin does not exist.", screen);
            Assert.Equal(new[] { "raw/error" }, app.Device.Sounds);

            // After OK dismisses the message, a known bin shows its content. The success sound is
            // appended, so the sound list keeps every sound in order.
            screen = app.Execute("answer OK", "type BinEntry A-01-01", "enter");
            Assert.Contains("Cordless drill 18V", screen);
            Assert.Equal(new[] { "raw/error", "raw/success" }, app.Device.Sounds);
        }

        [Fact]
        public void LoadingTheBinsShowsASnackbarUntilTheyAreLoaded()
        {
            using var app = AppSession.Start();
            app.LoginBehindLicenceCheck();

            // Exactly one snackbar text is recorded during login. The rendered screen no longer
            // shows a snackbar, so it was gone by the end of loading.
            Assert.Equal(new[] { "Loading bins..." }, app.Device.Snackbars);
            Assert.DoesNotContain("(snackbar)", app.Screen);
        }

        [Fact]
        public void TheDevicesLanguageIsTheCultureOfTheTranslationsAndTheServer()
        {
            using var app = AppSession.Start();
            var (code, id, next) = app.Ui(() =>
            {
                var culture = CultureInfo.CurrentCulture;
                // The culture is switched inside the Ui delegate and restored in finally, so the
                // session's own provider and later code still see the original culture.
                CultureInfo.CurrentCulture = new CultureInfo("de-AT");
                try
                {
                    // Built while the culture is de-AT, the provider reports the two-letter code
                    // "de" and the German enum value.
                    var provider = new LanguageProvider();
                    return (provider.LanguageCode, provider.LanguageIdEnum, new TranslateExtension { Text = "General_Next" }.ProvideValue(null));
                }
                finally
                {
                    CultureInfo.CurrentCulture = culture;
                }
            });

            Assert.Equal("de", code);
            Assert.Equal(VelnovioLanguageIdEnum.German, id);
            // The translation lookup still gives the English "Next" under de-AT.
            Assert.Equal("Next", next);
            // The container's provider reports the two-letter code of the restored culture.
            Assert.Equal(CultureInfo.CurrentCulture.TwoLetterISOLanguageName, app.Resolve<ILanguageProvider>().LanguageCode);
        }

        [Fact]
        public void TheApplicationServiceGivesVersionAndDeviceAndInstallsADownloadedUpdate()
        {
            using var app = AppSession.Start();
            app.LoginBehindLicenceCheck();
            var application = app.Resolve<IApplicationProvider>().GetApplicationService();

            Assert.Equal("1.0", application.GetApplicationVersion());
            Assert.Equal("Zebra TC21", application.GetDeviceName());
            // The device id must parse as a GUID, must come back the same on a second call, and
            // must equal the value stored under UuidKey in the application properties.
            var deviceId = app.UiAwait(() => application.GetDeviceId());
            Assert.True(Guid.TryParse(deviceId, out _));
            Assert.Equal(deviceId, app.UiAwait(() => application.GetDeviceId()));
            Assert.Equal(deviceId, app.Ui(() => Application.Current.Properties[MobileConstants.UuidKey]));

            // The update the server offers is downloaded into the app's updates folder and handed
            // to the package installer through the app's file provider.
            var version = app.UiAwait(() => app.Resolve<IClientsServiceClient>().GetLatestVersion());
            // The update service is built directly, with the download URI of the server's latest
            // version and the file system from DependencyService.
            var updates = new ApplicationUpdateService(version.DownloadUri, DependencyService.Get<UnifiedStorage.IFileSystem>(),
                app.Resolve<IApplicationProvider>(), app.Resolve<IAnalyticsService>());
            var started = app.UiAwait(async () =>
            {
                var file = await updates.CreateDownloadFileAsync();
                // Because of &&, StartUpdate runs only when DownloadAsync returned true.
                return await updates.DownloadAsync(file) && updates.StartUpdate(file.Path);
            });

            Assert.True(started);
            var install = app.Device.StartedIntents.Last();
            Assert.Equal("android.intent.action.INSTALL_PACKAGE", install.Action);
            // The install intent points at the APK through a content URI of the app's file
            // provider, not a file path.
            Assert.Equal("content://com.velnovio.mobile.fileprovider/files/velnovioMobile.update.apk", install.Data.ToString());
            var apk = Path.Combine(application.GetUpdatesDirectory(), "velnovioMobile.update.apk");
            // The downloaded APK must equal, byte for byte, the file the test server serves, named
            // by the last segment of the download URI.
            Assert.Equal(File.ReadAllBytes(Path.Combine(AppContext.BaseDirectory, "downloads", version.DownloadUri.Split('/').Last())), File.ReadAllBytes(apk));
        }

        [Fact]
        public void TheBoxNumberLabelIsSizedForTheDisplay()
        {
            using var app = AppSession.Start();
            app.LoginBehindLicenceCheck();

            // Pick to box: picklist 501, then its first item; the box to put it in shows large.
            app.Execute("tap Pick to box", "tap r1", "scan 4006381333931");

            // Single requires exactly one DynamicFontSizeLabel anywhere in the page's logical
            // tree.
            var label = app.Ui(() => Descendants(app.CurrentPage).OfType<DynamicFontSizeLabel>().Single());
            Assert.Equal("1", label.Text);
            // The box number "1" is shown with font size 90 in a label 100 high.
            Assert.Equal(90, label.FontSize);
            Assert.Equal(100, label.HeightRequest);
        }

        /// <summary>
        /// Walks the logical tree depth first and lazily, yielding each child before its own
        /// descendants.
        /// </summary>
        private static System.Collections.Generic.IEnumerable<Element> Descendants(Element element)
        {
            foreach (var child in ((IElementController)element).LogicalChildren)
            {
                yield return child;
                foreach (var descendant in Descendants(child))
                {
                    yield return descendant;
                }
            }
        }
    }
}
