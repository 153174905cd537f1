/*
 * Asks the feature flag endpoint whether one named flag is enabled and returns the server's
 * boolean.
 */
using velnovio.Infrastructure.Common.Standard.Api;
using velnovio.Infrastructure.Common.Standard.Enums;
using velnovio.Infrastructure.Common.Standard.Interfaces.Factories;
using velnovio.Infrastructure.Common.Standard.ServiceClients.Base;
using velnovio.MobileShared.ServiceClient.Interfaces;
using System.Threading.Tasks;

namespace velnovio.MobileShared.ServiceClient
{
    public class FeatureFlagServiceClient : AuthenticatedServiceClientBase, IFeatureFlagServiceClient
    {
        public FeatureFlagServiceClient(IVelnovioHttpClientFactory httpClientFactory) :
            base(httpClientFactory, "api/v0.2/featureflag", ApiVersionEnum.V2)
        {
        }

        public Task<bool> IsFeatureFlagEnabled(string featureFlag)
        {
            // The flag name is inserted into the path as given, so a flag named X is requested at
            // enabled/X.
            var urlBuilder = new UrlBuilder().Action("enabled/{code}".Replace("{code}", featureFlag));

            // Sent with isAuthenticatedCall set to false.
            return HttpClient.GetAsync<bool>(urlBuilder, isAuthenticatedCall: false);
        }
    }
}
