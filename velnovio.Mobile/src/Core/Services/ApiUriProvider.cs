using System;
using velnovio.MobileShared.Interfaces;
using velnovio.MobileShared.Providers.Interfaces;

namespace velnovio.Mobile.Core.Services
{
    /// <summary>
    /// The API address the user entered on the login page.
    /// </summary>
    public class ApiUriProvider : IApiUriProvider
    {
        private readonly ILoginSettings _loginSettings;

        public ApiUriProvider(ILoginSettings loginSettings)
        {
            _loginSettings = loginSettings;
        }

        public string Endpoint => Uri.ToString();

        public Uri Uri => _loginSettings.ApiUri;
    }
}
