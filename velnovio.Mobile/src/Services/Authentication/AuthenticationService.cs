/*
 * Signs users in through the security service client and keeps the resulting user, auth cookie and
 * CSRF cookie in memory for other code to attach to requests. Setting the user also copies the
 * user name and client id into the Xamarin.Forms application properties, where the analytics
 * service reads them. Sign-out clears this state only after the licensing service confirms that
 * the session has ended.
 */
using velnovio.Infrastructure.Common.Standard.Dtos;
using velnovio.Infrastructure.Common.Standard.Extensions;
using velnovio.MobileShared.Core.Licensing;
using velnovio.MobileShared.ServiceClient.Interfaces;
using velnovio.MobileShared.Services.Authentication;
using System;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace velnovio.Mobile.Services.Authentication
{
    public class AuthenticationService : IAuthenticationService
    { 
        private readonly Lazy<ISecurityServiceClient> _securityServiceClient;
        private readonly Lazy<ILicensingService> _licensingService;

        private VelnovioMobileUser _user;
        public VelnovioMobileUser User
        {
            get
            {
                return _user;
            }
            private set
            {
                _user = value;
                // The guard allows the setter to run before Xamarin.Forms has created the
                // Application. Assigning null leaves the stored properties as they were.
                if (_user != null && Xamarin.Forms.Application.Current != null)
                {
                    Xamarin.Forms.Application.Current.Properties["UserName"] = _user.Username;
                    Xamarin.Forms.Application.Current.Properties["ClientId"] = _user.ClientId;
                }
            }
        }

        public Cookie Cookie { get; private set; }

        public bool IsAuthenticated => User != null && Cookie != null;

        public Cookie CsrfCookie { get; private set; }

        public AuthenticationService(Lazy<ISecurityServiceClient> securityServiceClient, Lazy<ILicensingService> licensingService)
        {
            _securityServiceClient = securityServiceClient;
            _licensingService = licensingService;
        }

        public async Task<bool> SignIn(string username, string password, string clientId)
        {
            var logInResponse = await _securityServiceClient.Value.LogIn(username, password, clientId);

            // An empty response, like a missing auth cookie below, leaves the current state
            // unchanged, so the result reflects any earlier sign-in rather than always being
            // false.
            if (logInResponse.IsNullOrEmpty())
            {
                return IsAuthenticated;
            }

            var data = Newtonsoft.Json.JsonConvert.DeserializeObject<MobileAuthorizationDataDto>(logInResponse);

            var authCookie = data.Cookies.FirstOrDefault(x => x.Name.Equals(".ASPXAUTH"));

            var csrfCookie = data.Cookies.FirstOrDefault(x => x.Name.Equals("XSRF-TOKEN"));

            if (authCookie == null)
            {
                return IsAuthenticated;
            }

            User = new VelnovioMobileUser(username, password, clientId, data.Permissions, data.PasswordExpiresOn, "", "", "");
            Cookie = new Cookie(authCookie.Name, authCookie.Value);

            // Built even when the response has no XSRF-TOKEN cookie, in which case it carries a
            // null value.
            CsrfCookie = new Cookie("XSRF-TOKEN", csrfCookie?.Value);

            return IsAuthenticated;
        }

        public async Task<bool> SignOut()
        {
            // If the licensing service reports failure, the user and cookies are kept and the user
            // stays signed in.
            var result = await _licensingService.Value.HandleEndingSession();

            if (result)
            {
                User = null;
                Cookie = null;
                CsrfCookie = null;
            }

            return result;
        }
    }
}
