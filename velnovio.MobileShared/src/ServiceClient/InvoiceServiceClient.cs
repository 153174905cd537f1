/*
 * Reads invoices from "api/v0.2/invoices": one invoice by number filtered by order line states,
 * invoices by return tracking id, a search, and the archived customer orders behind an invoice.
 * Every call is a GET that passes false in the error-handling slot that other clients use for
 * handleErrors.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using velnovio.Infrastructure.Common.Standard.Api;
using velnovio.Infrastructure.Common.Standard.Dtos.CustomerOrder;
using velnovio.Infrastructure.Common.Standard.Dtos.Invoice;
using velnovio.Infrastructure.Common.Standard.Enums.Invoice;
using velnovio.Infrastructure.Common.Standard.Interfaces.Factories;
using velnovio.Infrastructure.Common.Standard.ServiceClients.Base;
using velnovio.MobileShared.ServiceClient.Interfaces;

namespace velnovio.MobileShared.ServiceClient
{
    public class InvoiceServiceClient : AuthenticatedServiceClientBase, IInvoiceServiceClient
    {
        public InvoiceServiceClient(IVelnovioHttpClientFactory httpClientFactory) : base(httpClientFactory, "api/v0.2/invoices")
        {
        }

        public Task<InvoiceDto> Get(string invoiceNumber, IEnumerable<OrderLineStatesEnum> statuses)
        {
            // The statuses go out as one list parameter named "statuses", so several states can be
            // asked for in a single request.
            var urlBuilder = new UrlBuilder().WithParam("invoiceNumber", invoiceNumber).WithListParam("statuses", statuses);
            return HttpClient.GetAsync<InvoiceDto>(urlBuilder, false);
        }

        public Task<IEnumerable<InvoiceDto>> GetByReturnTrackingid(string returnTrackingId)
        {
            var urlBuilder = new UrlBuilder().Action("returntrackingid").WithId(returnTrackingId);
            return HttpClient.GetAsync<IEnumerable<InvoiceDto>>(urlBuilder, false);
        }

        public Task<InvoiceSearchResultDto> GetList(InvoiceSearchDto dto)
        {
            // Because this is a GET, the search dto is handed to the URL builder instead of being
            // sent as a body.
            var urlBuilder = new UrlBuilder().Action("Search").WithPopulatedProperties(dto);
            return HttpClient.GetAsync<InvoiceSearchResultDto>(urlBuilder, false);
        }

        public Task<IList<CustomerOrderArchivedInfoDto>> GetListOfOrders(int invoiceId)
        {
            // The invoice id is a query parameter after the "invoiceorders" action, not a path
            // segment as WithId would make it.
            var urlBuilder = new UrlBuilder().Action("invoiceorders").WithParam("invoiceId", invoiceId);
            return HttpClient.GetAsync<IList<CustomerOrderArchivedInfoDto>>(urlBuilder, false);
        }
    }
}
