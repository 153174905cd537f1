/*
 * Calls customer order line operations on the API: putting a line into a box, splitting a line,
 * checking whether a serial number is unique, and reading a line's status. Each method builds a
 * route under the base path, with the orderline id as a path segment where one applies. Each
 * returns the deserialized response from the inherited HTTP client without catching errors, so
 * exceptions reach the caller.
 */
using velnovio.Infrastructure.Common.Standard.Api;
using velnovio.Infrastructure.Common.Standard.Dtos.CustomerOrder;
using velnovio.Infrastructure.Common.Standard.Dtos.StockOperations;
using velnovio.Infrastructure.Common.Standard.Enums;
using velnovio.Infrastructure.Common.Standard.Enums.Invoice;
using velnovio.Infrastructure.Common.Standard.Interfaces.Factories;
using velnovio.Infrastructure.Common.Standard.ServiceClients.Base;
using velnovio.MobileShared.ServiceClient.Interfaces;
using System.Threading.Tasks;

namespace velnovio.MobileShared.ServiceClient
{
    public class CustomerOrderServiceClient : AuthenticatedServiceClientBase, ICustomerOrderServiceClient
    {
        public CustomerOrderServiceClient(IVelnovioHttpClientFactory httpClientFactory) :
            base(httpClientFactory, "api/v0.2/customerorder", ApiVersionEnum.V2)
        {
        }

        public Task<PutIntoBoxResultDto> PutIntoBox(int orderlineId, PutIntoBoxDto dto)
        {
            // Segments are chained in order, lines, then the orderline id, then putintobox, and
            // the request is sent as a PUT with the dto as its body.
            var urlBuilder = new UrlBuilder().Action("lines").WithId(orderlineId).Action("putintobox");

            return HttpClient.PutAsync<PutIntoBoxDto, PutIntoBoxResultDto>(urlBuilder, dto);
        }

        public Task<SplitOrderLineResultDto> Split(int orderlineId, SplitOrderLineDto dto)
        {
            // Same path pattern as PutIntoBox, but the route ends in split.
            var urlBuilder = new UrlBuilder().Action("lines").WithId(orderlineId).Action("split");

            return HttpClient.PutAsync<SplitOrderLineDto, SplitOrderLineResultDto>(urlBuilder, dto);
        }



        public async Task<bool> IsSerialNumberUnique(string serialNumber, string ItemId = null)
        {
            // The serial number goes in as a query parameter, not as a path segment.
            var urlBuilder = new UrlBuilder().Action("lines").Action("validate").WithParam("serialNumber", serialNumber);
            // ItemId is added only when it is given, so a null value sends the serial number
            // alone.
            if (null != ItemId)
                urlBuilder.WithParam("ItemId", ItemId);

            return await HttpClient.GetAsync<bool>(urlBuilder);
        }

        public async Task<OrderLineStatesEnum> GetOrderlineStatus(int orderlineId)
        {
            var urlBuilder = new UrlBuilder().Action("lines").WithId(orderlineId).Action("status");

            // The response is deserialized directly into the status enum.
            return await HttpClient.GetAsync<OrderLineStatesEnum>(urlBuilder);
        }
    }
}
