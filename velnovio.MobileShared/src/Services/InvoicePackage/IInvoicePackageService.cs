/*
 * Declares one awaitable lookup from a return tracking id string to a sequence of InvoiceDto, with
 * the same shape as the service-client call.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using velnovio.Infrastructure.Common.Standard.Dtos.Invoice;

namespace velnovio.MobileShared.Services.InvoicePackage
{
    public interface IInvoicePackageService
    {
        #region Public Methods and Operators
        Task<IEnumerable<InvoiceDto>> GetInvoiceByReturnTrackingId(string returnTrackingId);
        #endregion
    }
}
