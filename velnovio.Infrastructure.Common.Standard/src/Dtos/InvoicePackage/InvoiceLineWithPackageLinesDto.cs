/*
 * Describes an invoice line together with how much of it is packaged: line quantity, packaged
 * quantity, item data, weights and an available quantity.
 */
namespace velnovio.Infrastructure.Common.Standard.Dtos.InvoicePackage
{
    public class InvoiceLineWithPackageLinesDto
    {
        public int InvoiceLineId { get; set; }
        public int InvoiceId { get; set; }
        public int Quantity { get; set; }
        public int PackagedQuantity { get; set; }
        public int ItemKey { get; set; }
        public string ItemText { get; set; }
        public string ItemNr { get; set; }
        public decimal? ItemWeight { get; set; }
        public string Barcode { get; set; }
        /// <summary>
        /// Stored alongside Quantity and PackagedQuantity; nothing here derives it from them.
        /// </summary>
        public int AvailableQuantity { get; set; }
        public decimal? TotalWeight { get; set; }
    }
}
