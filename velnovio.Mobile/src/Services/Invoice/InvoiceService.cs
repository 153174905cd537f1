/*
 * Wraps the invoice service client for the mobile app and filters some of its results locally. Get
 * asks for invoice lines in the AUS and EIN states and can drop lines that lack a positive
 * quantity. GetArchivedInvoiceOrders trims an invoice's order list down to archived orders. The
 * lookup by return tracking id passes straight through to the client.
 */
using velnovio.Infrastructure.Common.Standard.Dtos.CustomerOrder;
using velnovio.Infrastructure.Common.Standard.Dtos.Invoice;
using velnovio.Infrastructure.Common.Standard.Enums.Invoice;
using velnovio.MobileShared.ServiceClient.Interfaces;
using velnovio.MobileShared.Services.Invoice;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace velnovio.Mobile.Services.Invoice
{
    public class InvoiceService : IInvoiceService
    {
        /// <summary>
        /// Lazy, so the client is resolved when Value is first read, not when the service is
        /// constructed.
        /// </summary>
        private readonly Lazy<IInvoiceServiceClient> _invoiceServiceClient;

        public InvoiceService(Lazy<IInvoiceServiceClient> invoiceServiceClient)
        {
            _invoiceServiceClient = invoiceServiceClient;
        }

        public async Task<InvoiceDto> Get(string invoiceNumber, bool onlyInvoiceLinesWithPositiveQuantity = false)
        {
            OrderLineStatesEnum[] filteredInvoiceLinesStatuses = new[] { OrderLineStatesEnum.AUS, OrderLineStatesEnum.EIN };
            InvoiceDto invoice = await _invoiceServiceClient.Value.Get(invoiceNumber, filteredInvoiceLinesStatuses);
            if (onlyInvoiceLinesWithPositiveQuantity && invoice != null && invoice.InvoiceLines != null)
            {
                // Keeps lines with Quantity above zero, so lines with 0 or -1 are dropped. This is
                // skipped when the invoice or its lines are null.
                invoice.InvoiceLines = invoice.InvoiceLines.Where(x => x.Quantity > 0).ToList();
            }

            return invoice;
        }

        public async Task<IEnumerable<InvoiceDto>> GetByReturnTrackingid(string returnTrackingId)
        {
            return await _invoiceServiceClient.Value.GetByReturnTrackingid(returnTrackingId);
        }

        public async Task<IList<CustomerOrderArchivedInfoDto>> GetArchivedInvoiceOrders(int invoiceId)
        {
            var result = (await _invoiceServiceClient.Value.GetListOfOrders(invoiceId))?.ToList();
            // A null client result stays null. Otherwise non-archived orders are removed in place,
            // which can leave an empty list.
            result?.RemoveAll(x => !x.IsOrderArchived);

            return result;
        }
    }
}
