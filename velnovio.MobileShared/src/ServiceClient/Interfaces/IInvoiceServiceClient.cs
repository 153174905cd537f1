/*
 * Declares awaitable invoice reads: one invoice by number limited to a set of OrderLineStatesEnum
 * values, invoices by return tracking id, a search through InvoiceSearchDto, and the archived
 * order info for an invoice id.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using velnovio.Infrastructure.Common.Standard.Dtos.CustomerOrder;
using velnovio.Infrastructure.Common.Standard.Dtos.Invoice;
using velnovio.Infrastructure.Common.Standard.Enums.Invoice;

namespace velnovio.MobileShared.ServiceClient.Interfaces
{
    public interface IInvoiceServiceClient
    {
        #region Public Methods and Operators

        Task<InvoiceDto> Get(string invoiceNumber, IEnumerable<OrderLineStatesEnum> statuses);
        Task<IEnumerable<InvoiceDto>> GetByReturnTrackingid(string returnTrackingId);
        Task<InvoiceSearchResultDto> GetList(InvoiceSearchDto dto);
        Task<IList<CustomerOrderArchivedInfoDto>> GetListOfOrders(int invoiceId);

        #endregion
    }
}
