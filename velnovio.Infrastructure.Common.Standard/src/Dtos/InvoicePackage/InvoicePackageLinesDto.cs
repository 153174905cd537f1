/*
 * Pairs an invoice line id with a quantity for one package line.
 */
namespace velnovio.Infrastructure.Common.Standard.Dtos.InvoicePackage
{
    public class InvoicePackageLinesDto
    {
        public int InvlineId { get; set; }
        public int Quantity { get; set; }
    }
}
