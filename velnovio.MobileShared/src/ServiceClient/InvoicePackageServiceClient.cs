/*
 * Looks up invoices by return tracking id through the "api/v0.2/invoicepackages" route, using the
 * authenticated HttpClient from the base class.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using velnovio.Infrastructure.Common.Standard.Api;
using velnovio.Infrastructure.Common.Standard.Dtos.Invoice;
using velnovio.Infrastructure.Common.Standard.Interfaces.Factories;
using velnovio.Infrastructure.Common.Standard.ServiceClients.Base;
using velnovio.MobileShared.ServiceClient.Interfaces;

namespace velnovio.MobileShared.ServiceClient
{
    public class InvoicePackageServiceClient : AuthenticatedServiceClientBase, IInvoicePackageServiceClient
    {
        public InvoicePackageServiceClient(IVelnovioHttpClientFactory httpClientFactory) : base(httpClientFactory, "api/v0.2/invoicepackages")
        {
        }

        public Task<IEnumerable<InvoiceDto>> GetInvoiceByReturnTrackingId(string returnTrackingId)
        {
            // The tracking id follows the "returntrackingid" action. Unlike
            // InvoiceServiceClient.GetByReturnTrackingid, no error flag is passed, so the
            // HttpClient's default applies.
            var urlBuilder = new UrlBuilder().Action("returntrackingid").WithId(returnTrackingId);
            return HttpClient.GetAsync<IEnumerable<InvoiceDto>>(urlBuilder);
        }
    }
}
