/*
 * A quick-search hit for an item. It holds names, category, barcode, supplier data and prices,
 * total and location stock, and quantities on hold and in open customer and supplier orders, plus
 * image links.
 */
namespace velnovio.Infrastructure.Common.Standard.Dtos.Items
{
    public class ItemQuickSearchResultDto
    {
        public int Id { get; set; }
        public string ItemName { get; set; }
        public string ItemNameInternal { get; set; }
        public string Category { get; set; }
        public string Barcode { get; set; }
        public string SupplierItemNumber { get; set; }
        public decimal SupplierPrice { get; set; }
        public decimal Price { get; set; }
        public string ItemInternalNumber { get; set; }
        public string SupplierCode { get; set; }
        public int SummaryQuantity { get; set; }
        public int LocationQuantity { get; set; }
        public int OnHold { get; set; }
        public int OpenedCustomerOrders { get; set; }
        public int OpenedSupplierOrders { get; set; }

        /// <summary>
        /// Sales counts over 30, 120 and 365 days; plain ints, so missing data reads as 0.
        /// </summary>
        public int SoldInLast30Days { get; set; }
        public int SoldInLast120Days { get; set; }
        public int SoldInLast365Days { get; set; }

        public string SmallImageUrl { get; set; }
        public string LargeImageUrl { get; set; }

    }
}
