/*
 * Reports one created invoice per box: box key and number, invoice number, whether it was printed,
 * and any error message.
 */
using velnovio.Infrastructure.Common.Standard.Dtos.Core;
using velnovio.Infrastructure.Common.Standard.Extensions;

namespace velnovio.Infrastructure.Common.Standard.Dtos.Invoice
{
    public class CreatedInvoiceDto
    {
       public int BoxKey { get; set; }
       public int BoxNumber { get; set; }
       public string InvoiceNumber { get; set; }
       public bool IsInvoicePrinted { get; set; }
       public string ErrorMessage { get; set; }
    }
}
