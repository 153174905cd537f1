/*
 * Declares one awaitable lookup that takes a return tracking id string and yields a sequence of
 * InvoiceDto, so one id can give several invoices.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using velnovio.Infrastructure.Common.Standard.Dtos.Invoice;

namespace velnovio.MobileShared.ServiceClient.Interfaces
{
    public interface IInvoicePackageServiceClient
    {
        #region Public Methods and Operators
        Task<IEnumerable<InvoiceDto>> GetInvoiceByReturnTrackingId(string returnTrackingId);
        #endregion
    }
}
