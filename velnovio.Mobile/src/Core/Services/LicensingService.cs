/*
 * Keeps the user's licence session with the licence server. HandleStartingSession builds a session
 * from the client id, user, device and app version and requests it. TryUpdateLastActivity renews
 * it at most every five minutes unless forced, and HandleEndingSession closes it. RequestSession
 * is where a requested session is stored, and only after the server reports it valid; any refusal
 * clears the held session. When a renewal is refused, the user is asked to retry and otherwise
 * sent back to the login page.
 */
using System;
using System.Threading.Tasks;
using velnovio.Infrastructure.Common.Standard.Core;
using velnovio.Infrastructure.Common.Standard.Dtos;
using velnovio.Infrastructure.Common.Standard.Enums;
using velnovio.Mobile.Features.Login;
using velnovio.Mobile.Helpers;
using velnovio.MobileShared.Config;
using velnovio.MobileShared.Core.Licensing;
using velnovio.MobileShared.Interfaces;
using velnovio.MobileShared.Providers.Interfaces;
using velnovio.MobileShared.ServiceClient.Interfaces;
using Xamarin.Forms;

namespace velnovio.Mobile.Core.Services
{
    /// <summary>
    /// The user's licence session on the licence server: requested at login, refreshed on activity,
    /// closed at logout. Only a session the server grants is ever held.
    /// </summary>
    public class LicensingService : ILicensingService
    {
        /// <summary>
        /// For example, after a renewal at minute 0, a call at minute 4 is skipped and a call at
        /// minute 5 goes to the server.
        /// </summary>
        private static readonly TimeSpan RefreshInterval = TimeSpan.FromMinutes(5);

        /// <summary>
        /// The client is lazy, so it is not created until the first request or close.
        /// </summary>
        private readonly Lazy<ILicensingServiceClient> _licensingServiceClient;
        private readonly ILoginSettings _loginSettings;
        private readonly IApplicationProvider _applicationProvider;
        /// <summary>
        /// This is null whenever no session is held, and both renewal and closing check it first.
        /// </summary>
        private LicenseInformationDto _session;
        private DateTime _lastRefresh;

        public LicensingService(Lazy<ILicensingServiceClient> licensingServiceClient, ILoginSettings loginSettings, IApplicationProvider applicationProvider)
        {
            _licensingServiceClient = licensingServiceClient;
            _loginSettings = loginSettings;
            _applicationProvider = applicationProvider;
            // The retry question and the login fallback are set here and exposed as get-only
            // properties, so they stay fixed for the service's lifetime.
            ShouldRetry = PopupHelper.LicenseExpired;
            OnNoValidLicense = () => Application.Current.MainPage = ServiceLocator.Instance.Resolve<LoginPage>();
        }

        public Func<Task<bool>> ShouldRetry { get; }

        public Action OnNoValidLicense { get; }

        public async Task<bool> HandleStartingSession(string username)
        {
            var application = _applicationProvider.GetApplicationService();
            // The new session has no id yet; RequestSession sets LicenseId from the server's
            // answer.
            var session = new LicenseInformationDto(null, _loginSettings.ClientId, username, application.GetDeviceName(),
                VelnovioMobileConfig.AppName, application.GetApplicationVersion(), LicensingSessionTypeEnum.Mobile, DateTime.Now);

            return await RequestSession(session);
        }

        public async Task<bool> HandleEndingSession()
        {
            if (_session == null)
            {
                // When no session is held, ending counts as done, so logout proceeds without a
                // server call.
                return true;
            }

            if (!await _licensingServiceClient.Value.SessionClose(_session))
            {
                // A failed close keeps _session, so a later attempt closes the same session.
                return false;
            }

            _session = null;
            return true;
        }

        /// <summary>
        /// Renews a held session when it is due (or forced); when the server refuses it the user
        /// may retry, else OnNoValidLicense runs.
        /// </summary>
        public async void TryUpdateLastActivity(bool force = false)
        {
            // Also returns when no session is held, so after a refusal nothing is renewed until
            // the next login.
            if (_session == null || (!force && DateTime.Now - _lastRefresh < RefreshInterval))
            {
                return;
            }

            // The held object is updated in place. A refusal clears _session, but this local
            // reference lets each retry resend the same data.
            var session = _session;
            session.LastActivityDateTime = DateTime.Now;
            while (!await RequestSession(session))
            {
                // Each refusal asks the user. Declining runs OnNoValidLicense, which replaces the
                // main page with the login page.
                if (!await ShouldRetry())
                {
                    OnNoValidLicense();
                    return;
                }
            }
        }

        private async Task<bool> RequestSession(LicenseInformationDto session)
        {
            var result = await _licensingServiceClient.Value.SessionRequest(session);
            // A null answer counts as a refusal, the same as SessionIsValid being false.
            if (result?.SessionIsValid != true)
            {
                _session = null;
                return false;
            }

            session.LicenseId = result.SessionId;
            _session = session;
            // The renewal clock moves only when the server grants the session.
            _lastRefresh = DateTime.Now;
            return true;
        }
    }
}
