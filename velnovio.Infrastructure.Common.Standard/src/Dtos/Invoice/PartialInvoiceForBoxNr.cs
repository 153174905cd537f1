/*
 * Pairs a box number with a location code, both plain values with no checks.
 */
namespace velnovio.Infrastructure.Common.Standard.Dtos.Invoice
{
    public class PartialInvoiceForBoxNr
    {
        public int BoxNr { get; set; }
        public string LocationCode { get; set; }
    }
}
