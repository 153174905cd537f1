/*
 * Declares awaitable invoice reads: one invoice by number, invoices by return tracking id, and
 * archived orders for an invoice id. The single-invoice read has an optional positive-quantity
 * flag that defaults to false.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using velnovio.Infrastructure.Common.Standard.Dtos.CustomerOrder;
using velnovio.Infrastructure.Common.Standard.Dtos.Invoice;

namespace velnovio.MobileShared.Services.Invoice
{
    public interface IInvoiceService
    {
        #region Public Methods and Operators

        Task<InvoiceDto> Get(string invoiceNumber, bool onlyInvoiceLinesWithPositiveQuantity = false);
        Task<IEnumerable<InvoiceDto>> GetByReturnTrackingid(string returnTrackingId);
        Task<IList<CustomerOrderArchivedInfoDto>> GetArchivedInvoiceOrders(int invoiceId);

        #endregion
    }
}
