/*
 * Exposes invoice lookup by return tracking id through the invoice package service client. The
 * client is resolved lazily on the first call.
 */
using velnovio.Infrastructure.Common.Standard.Dtos.Invoice;
using velnovio.MobileShared.ServiceClient.Interfaces;
using velnovio.MobileShared.Services.InvoicePackage;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace velnovio.Mobile.Services.InvoicePackage
{
    public class InvoicePackageService : IInvoicePackageService
    {
        private readonly Lazy<IInvoicePackageServiceClient> _invoicePackageServiceClient;

        public InvoicePackageService(Lazy<IInvoicePackageServiceClient> invoicePackageServiceClient)
        {
            _invoicePackageServiceClient = invoicePackageServiceClient;
        }

        public async Task<IEnumerable<InvoiceDto>> GetInvoiceByReturnTrackingId(string returnTrackingId)
        {
            // The awaited client result is returned unchanged, whether it is null, empty or
            // filled.
            return await _invoicePackageServiceClient.Value.GetInvoiceByReturnTrackingId(returnTrackingId);
        }
    }
}
