/*
 * Sends usage, error and timing events to Pendo and, for errors, also to App Center Analytics.
 * InitializeAnalyticsAsync must run first: it reads the analytics setting and turns App Center
 * analytics and crash reporting on or off to match. When the setting is off it ends any Pendo
 * session. When it is on it starts App Center and a Pendo session for a visitor id built from the
 * "UserName" and "ClientId" application properties, which the sign-in code stores. Every tracking
 * method tags its event with a screen name taken from the current Xamarin.Forms navigation state.
 */
using Microsoft.AppCenter;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;
using PendoSDKXamarin;
using velnovio.Infrastructure.Common.Standard.Core;
using velnovio.Infrastructure.Common.Standard.Enums;
using velnovio.MobileShared.Providers.Interfaces;
using velnovio.MobileShared.Services.Analytics.Interfaces;
using velnovio.MobileShared.Services.VelnovioSettings;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace velnovio.Mobile.Services.Analytics
{
    public class AnalyticsService : IAnalyticsService
    {
        /// <summary>
        /// Resolved once, when the type is first used, and shared by every instance, so the
        /// platform Pendo implementation must be registered with DependencyService before then.
        /// </summary>
        private static IPendoInterface Pendo = DependencyService.Get<IPendoInterface>();
        public async Task InitializeAnalyticsAsync()
        {
            var analyticsOn = await ServiceLocator.Instance.Resolve<IVelnovioSettingsService>()
                .GetValueAsBool(VelnovioDbSettingsEnum.MobileAnalyticsCollection);

            // Both App Center switches follow the same setting, so crash reporting is off whenever
            // analytics collection is off.
            await Microsoft.AppCenter.Analytics.Analytics.SetEnabledAsync(analyticsOn);
            await Crashes.SetEnabledAsync(analyticsOn);

            if (!analyticsOn)
            {
                Pendo.EndSession();
                return;
            }

            var applicationProvider = ServiceLocator.Instance.Resolve<IApplicationProvider>();
            // Missing properties leave the values null, and interpolation turns null into an empty
            // string: user "user1" with client "c1" gives "user1@c1", and a missing user name
            // gives "@c1".
            Xamarin.Forms.Application.Current.Properties.TryGetValue("UserName", out object userName);
            Xamarin.Forms.Application.Current.Properties.TryGetValue("ClientId", out object clientId);
            var pendoInfo = $"{userName}@{clientId}";

            // App Center has to be started before SetUserId so that the user id is attached to the
            // events it sends.
            AppCenter.Start("android=YOUR_APP_CENTER_SECRET;", typeof(Microsoft.AppCenter.Analytics.Analytics), typeof(Crashes));
            AppCenter.SetUserId(pendoInfo);

            // For "user1@C1" the visitor id becomes "user1@c1" and the Pendo app key becomes "C1",
            // so letter case in the stored values does not split visitors.
            var pendoDataGroup = pendoInfo.ToLowerInvariant();
            var pendoApp = clientId.ToString().ToUpperInvariant();
            var customData = new Dictionary<string, object>
            {
                // Cultural information that could be useful in Pendo
                { "language", CultureInfo.CurrentCulture.Name },
                { "version", applicationProvider.GetApplicationService().GetApplicationVersion() },
            };

            // Visitor id = Username@ClientID
            Pendo.StartSession(pendoDataGroup, pendoApp, customData, null);
        }

        public void SendView()
        {
            Pendo.Track("Page View", new Dictionary<string, object>
            {
                { "ScreenName", GetCurrentScreenName() }
            });
        }

        /// <summary>
        /// A null label is still sent, under the "Label" key with a null value.
        /// </summary>
        public void SendEvent(string category, string action, string label = null)
        {
            Pendo.Track(category, new Dictionary<string, object>
            {
                { "Action", action },
                { "Label", label },
            });
        }

        /// <summary>
        /// Pendo accepts object values and App Center accepts only strings, so the same two fields
        /// are built twice.
        /// </summary>
        public void SendError(string errorMessage)
        {
            var currentScreen = GetCurrentScreenName();
            Pendo.Track("Error", new Dictionary<string, object>
            {
                { "CurrentScreen", currentScreen},
                { "ErrorMessage", errorMessage },
            });
            Microsoft.AppCenter.Analytics.Analytics.TrackEvent("Error", new Dictionary<string, string>
            {
                { "CurrentScreen", currentScreen},
                { "ErrorMessage", errorMessage },
            });
        }

        public void SendError(Exception exception, bool isFatal = false)
        {
            var currentScreen = GetCurrentScreenName();
            Pendo.Track("Error", new Dictionary<string, object>
            {
                { "CurrentScreen", currentScreen},
                { "ErrorMessage", exception.Message},
                { "IsFatal", isFatal.ToString() },
            });
            Microsoft.AppCenter.Analytics.Analytics.TrackEvent("Error", new Dictionary<string, string>
            {
                { "CurrentScreen", currentScreen},
                { "ErrorMessage", exception.Message},
                { "IsFatal", isFatal.ToString() },
            });
        }

        public void SendTiming(TimeSpan time, string label)
        {
            Pendo.Track("Timing", new Dictionary<string, object>
            {
                { "Label", label },
                { "CurrentScreen",GetCurrentScreenName() },
                { "Time", $"{time.TotalMilliseconds:0}ms" }
            });
        }

        public void SendTiming(TimeSpan time, string category, string label)
        {
            Pendo.Track("Timing", new Dictionary<string, object>
            {
                { "Category", category },
                { "Label", label },
                { "CurrentScreen",GetCurrentScreenName() },
                { "Time", $"{time.TotalMilliseconds:0}ms" }
            });
        }

        /// <summary>
        /// Gives "Title - TypeName", where the type name is that of the top modal page if any modal
        /// is open, otherwise that of the current page. For a page titled "Orders" of type
        /// OrdersPage with no modal the result is "Orders - OrdersPage"; with a ScanPage modal on
        /// top it is "Orders - ScanPage". When MainPage is not a FlyoutPage whose Detail is a
        /// NavigationPage, the title part is empty.
        /// </summary>
        private string GetCurrentScreenName()
        {
            var modalStack = Xamarin.Forms.Application.Current.MainPage.Navigation.ModalStack;
            var lastPage = modalStack.Any() ? modalStack.Last().GetType().Name : null;
            var currentPage = ((Xamarin.Forms.Application.Current.MainPage as FlyoutPage)?.Detail as NavigationPage)?.CurrentPage;
            return $"{currentPage?.Title} - {lastPage ?? currentPage?.GetType().Name}";
        }
    }
}
