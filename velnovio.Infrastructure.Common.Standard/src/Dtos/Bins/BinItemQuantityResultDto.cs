/*
 * Per-item quantity row for a bin, keyed by an InventoryKey next to the item's number, barcode,
 * category and image fields.
 */
using velnovio.Infrastructure.Common.Standard.Dtos.Core;

namespace velnovio.Infrastructure.Common.Standard.Dtos.Bins
{
    public class BinItemQuantityResultDto
    {
        /// <summary>
        /// No constructor sets InventoryKey, so it stays null until assigned.
        /// </summary>
        public InventoryKey InventoryKey { get; set; }

        /// <summary>
        /// BinId and Quantity are non-nullable and read 0 when unset.
        /// </summary>
        public int BinId { get; set; }

        public string Name { get; set; }

        public string ShopItemNr { get; set; }

        public string SupplierItemNumber { get; set; }

        public string ItemNumberInternal { get; set; }

        public string Barcode { get; set; }

        public string Category { get; set; }

        public int Quantity { get; set; }

        public string SmallImageUrl { get; set; }

        public string LargeImageUrl { get; set; }
    }
}
