/*
 * Wraps the boxes endpoint: it reads a single box by id and posts a request that marks a box as
 * physically full. Both calls use the HTTP client from the base class, with routes relative to the
 * base path given to the constructor.
 */
using velnovio.Infrastructure.Common.Standard.Api;
using velnovio.Infrastructure.Common.Standard.Dtos.Box;
using velnovio.Infrastructure.Common.Standard.Enums;
using velnovio.Infrastructure.Common.Standard.Interfaces.Factories;
using velnovio.Infrastructure.Common.Standard.ServiceClients.Base;
using velnovio.MobileShared.ServiceClient.Interfaces;
using System.Threading.Tasks;

namespace velnovio.MobileShared.ServiceClient
{
    public class BoxesServiceClient : AuthenticatedServiceClientBase, IBoxesServiceClient
    {
        public BoxesServiceClient(IVelnovioHttpClientFactory httpClientFactory) :
            base(httpClientFactory, "api/v0.2/boxes", ApiVersionEnum.V2)
        {
        }

        public Task<BoxDto> Get(int id)
        {
            var urlBuilder = new UrlBuilder().WithId(id);

            // The box lookup passes isAuthenticatedCall false explicitly, unlike the post below,
            // which leaves that flag at its default.
            return HttpClient.GetAsync<BoxDto>(urlBuilder, isAuthenticatedCall: false);
        }
        public Task<bool> SetBoxPhysicallyFull(BoxPhysicallyFullDto boxPhysicallyFullDto)
        {
            var urlBuilder = new UrlBuilder().Action("boxphysicallyfull");

            // The boolean comes from the client's body-only PostAsync overload, which decides what
            // counts as true.
            return HttpClient.PostAsync(urlBuilder, boxPhysicallyFullDto);
        }
    }
}
