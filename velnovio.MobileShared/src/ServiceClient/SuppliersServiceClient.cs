/*
 * Reads suppliers and a supplier's open orders from the version 2 API through the inherited
 * authenticated HttpClient.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using velnovio.Infrastructure.Common.Standard.Api;
using velnovio.Infrastructure.Common.Standard.Dtos.Supplier;
using velnovio.Infrastructure.Common.Standard.Enums;
using velnovio.Infrastructure.Common.Standard.ServiceClients.Base;
using velnovio.Infrastructure.Common.Standard.Interfaces.Factories;
using velnovio.MobileShared.ServiceClient.Interfaces;

namespace velnovio.MobileShared.ServiceClient
{
    public class SuppliersServiceClient : AuthenticatedServiceClientBase, ISuppliersServiceClient
    {
        public SuppliersServiceClient(IVelnovioHttpClientFactory httpClientFactory) : base(httpClientFactory, "api/v0.2/suppliers", ApiVersionEnum.V2)
        {
        }

        public Task<IEnumerable<SupplierDto>> GetAll()
        {
            // showDisabled is fixed to false, so callers cannot ask for disabled suppliers through
            // this method.
            var b = new UrlBuilder().WithParam("showDisabled", false);

            return HttpClient.GetAsync<IEnumerable<SupplierDto>>(b, true);
        }

        public Task<IEnumerable<SupplierOrderDto>> GetOpenOrders(int id, string locationCode)
        {
            // Each Action call adds a path segment, giving 12/openOrders/ followed by the location
            // code as given.
            var b = new UrlBuilder().WithId(id).Action("openOrders").Action(locationCode);

            return HttpClient.GetAsync<IEnumerable<SupplierOrderDto>>(b, true);

        }

    }
}
