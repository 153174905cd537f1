/*
 * Fetches the list of locations with a single GET on the "api/v0.2/locations" base route.
 */
using velnovio.Infrastructure.Common.Standard.Dtos;
using velnovio.Infrastructure.Common.Standard.Interfaces.Factories;
using velnovio.Infrastructure.Common.Standard.ServiceClients.Base;
using velnovio.MobileShared.ServiceClient.Interfaces;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace velnovio.MobileShared.ServiceClient
{
    public class LocationsServiceClient : AuthenticatedServiceClientBase, ILocationsServiceClient
    {
        public LocationsServiceClient(IVelnovioHttpClientFactory httpClientFactory) : base(httpClientFactory, "api/v0.2/locations")
        { }

        public async Task<IList<LocationDto>> GetLocations()
        {
            // The empty relative path targets the base route itself, so no UrlBuilder is needed.
            return await HttpClient.GetAsync<IList<LocationDto>>("");
        }
    }
}
