/*
 * Reports the print outcome for one invoice number as a flag plus an error message that may be
 * null.
 */
namespace velnovio.Infrastructure.Common.Standard.Dtos.Invoice
{
    public class PrintedInvoiceDto
    {
        public string InvoiceNumber { get; set; }
        public bool IsInvoicePrinted { get; set; }
        public string ErrorMessage { get; set; }
    }
}
