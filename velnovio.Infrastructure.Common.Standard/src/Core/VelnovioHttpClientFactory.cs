using System;
using System.Collections.Generic;
using System.Net;
using velnovio.Infrastructure.Common.Standard.Interfaces.Factories;
using velnovio.Infrastructure.Common.Standard.Interfaces.ServiceClients;

namespace velnovio.Infrastructure.Common.Standard.Core
{
    /// <summary>
    /// Creates the controller clients; the API address, cookies, language and connectivity are read
    /// on every request, so a later login or address change reaches clients made before it.
    /// </summary>
    public class VelnovioHttpClientFactory : IVelnovioHttpClientFactory
    {
        private readonly Func<Uri> _apiUri;
        private readonly Func<IEnumerable<Cookie>> _cookies;
        private readonly IApiErrorHandler _errorHandler;
        private readonly Func<string> _languageCode;
        private readonly Func<bool> _isConnected;

        public VelnovioHttpClientFactory(Func<Uri> apiUri, Func<IEnumerable<Cookie>> cookies, IApiErrorHandler errorHandler,
            Func<string> languageCode, Func<bool> isConnected)
        {
            _apiUri = apiUri;
            _cookies = cookies;
            _errorHandler = errorHandler;
            _languageCode = languageCode;
            _isConnected = isConnected;
        }

        public VelnovioHttpClient Create(string controllerPath)
        {
            return new VelnovioHttpClient(controllerPath, _apiUri, _cookies, _errorHandler, _languageCode, _isConnected);
        }
    }
}
