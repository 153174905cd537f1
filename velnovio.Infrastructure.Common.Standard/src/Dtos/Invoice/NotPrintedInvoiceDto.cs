/*
 * Identifies an invoice that is not printed by its number, a box number and a location code.
 */
namespace velnovio.Infrastructure.Common.Standard.Dtos.Invoice
{
    public class NotPrintedInvoiceDto
    {
        public string InvoiceNumber { get; set; }
        public int BoxNumber { get; set; }
        public string LocationCode { get; set; }
    }
}
