using velnovio.Infrastructure.Common.Standard.Core;
using velnovio.Infrastructure.Common.Standard.Enums;
using velnovio.Infrastructure.Common.Standard.Interfaces.Factories;

namespace velnovio.Infrastructure.Common.Standard.ServiceClients.Base
{
    /// <summary>
    /// Base of the API clients: one HTTP client for the controller path.
    /// </summary>
    public abstract class AuthenticatedServiceClientBase
    {
        protected AuthenticatedServiceClientBase(IVelnovioHttpClientFactory httpClientFactory, string controllerPath, ApiVersionEnum apiVersion = ApiVersionEnum.V2)
        {
            HttpClient = httpClientFactory.Create(controllerPath);
        }

        protected VelnovioHttpClient HttpClient { get; }
    }
}
