/*
 * Restores an archived order through the archive endpoint and turns the outcome into a boolean
 * instead of letting request errors reach the caller. The route is an action segment plus order id
 * and username query parameters, sent through the HTTP client inherited from the base class.
 */
using velnovio.Infrastructure.Common.Standard.Api;
using velnovio.Infrastructure.Common.Standard.Enums;
using velnovio.Infrastructure.Common.Standard.Interfaces.Factories;
using velnovio.Infrastructure.Common.Standard.ServiceClients.Base;
using velnovio.MobileShared.ServiceClient.Interfaces;
using System.Threading.Tasks;

namespace velnovio.MobileShared.ServiceClient
{
    public class ArchiveServiceClient : AuthenticatedServiceClientBase, IArchiveServiceClient
    {
        public ArchiveServiceClient(IVelnovioHttpClientFactory httpClientFactory) : 
            base(httpClientFactory, "api/v0.2/archive", ApiVersionEnum.V2)
        {
        }

        public async Task<bool> RestoreOrder( int orderId, string username)
        {
            var urlBuilder = new UrlBuilder()
                .Action("order")
                .WithParam("orderId", orderId)
                .WithParam("username", username);

            try
            {
                // The int in the response is discarded; only whether the call finishes without
                // throwing matters.
                await HttpClient.GetAsync<int>(urlBuilder);
            }
            catch
            {
                // Any exception, whatever its cause, becomes false, so the caller cannot tell why
                // the restore failed.
                return false;
            }

            return true;
        }
    }
}
