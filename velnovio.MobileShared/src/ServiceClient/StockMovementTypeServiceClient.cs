/*
 * Asks the server for the stock movement types of one operation in one language, building the
 * query string here and reading the result through the authenticated HTTP client the base class
 * provides.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using velnovio.Infrastructure.Common.Standard.Api;
using velnovio.Infrastructure.Common.Standard.Dtos.StockOperations;
using velnovio.Infrastructure.Common.Standard.Enums;
using velnovio.Infrastructure.Common.Standard.Interfaces.Factories;
using velnovio.Infrastructure.Common.Standard.ServiceClients.Base;
using velnovio.MobileShared.ServiceClient.Interfaces;

namespace velnovio.MobileShared.ServiceClient
{
    public class StockMovementTypeServiceClient : AuthenticatedServiceClientBase, IStockMovementTypeServiceClient
    {
        /// <summary>
        /// The base route keeps the casing "StockMovementType", unlike the lowercase routes of the
        /// other clients.
        /// </summary>
        public StockMovementTypeServiceClient(IVelnovioHttpClientFactory httpClientFactory) : base(httpClientFactory, "api/v0.2/StockMovementType", ApiVersionEnum.V2)
        {
        }

        /// <summary>
        /// The operation enum member name is sent as text, so renaming an enum member changes what
        /// the server receives.
        /// </summary>
        public async Task<List<StockMovementTypeDto>> GetTypes(StockMovementOperationsEnum operation, int languageId)
        {
            // The application name is a fixed literal, so every request carries the same value;
            // only the operation and the language change between calls.
            var urlBuilder = new UrlBuilder()
                .WithParam("applicationName", "picco")
                .WithParam("operationName", operation.ToString())
                .WithParam("languageId", languageId);

            return await HttpClient.GetAsync<List<StockMovementTypeDto>>(urlBuilder, true);
        }
    }
}
