/*
 * Result of creating a direct invoice: Success and ErrorMessage report the outcome, and the rest
 * identify the invoice, package and location. All members except LocationCode are virtual, so
 * subclasses or proxies can override them.
 */
using velnovio.Infrastructure.Common.Standard.Dtos.Core;

namespace velnovio.Infrastructure.Common.Standard.Dtos.Invoice
{
    public class CreateDirectInvoiceReturnModelDto
    {
        public virtual string ErrorMessage { get; set; }
        public virtual bool Success { get; set; }
        public virtual int InvoiceKey { get; set; }
        public virtual bool ScanOutDone { get; set; }
        public virtual int CreatedInv { get; set; }
        public string LocationCode { get; set; }
        public virtual string InvoiceNumber { get; set; }
        public virtual string PackageName { get; set; }
        public virtual int InvoicePackageId { get; set; }
    }
}
