/*
 * Read view of a package line: quantity, item text, total weight and barcode, with the last three
 * declared virtual.
 */
namespace velnovio.Infrastructure.Common.Standard.Dtos.InvoicePackage
{
    public class InvoicePackageLinesReadDto
    {
        public int Quantity { get; set; }
        public virtual string ItemText { get; set; }
        public virtual decimal? TotalWeight { get; set; }
        public virtual string Barcode { get; set; }
    }
}
