/*
 * Wraps an ItemInfoDto as an invoice line for display. Most item-related properties are computed
 * from Item on every read, so Item must be set before any of them is read. SerialNumber, Quantity
 * and HasReturn are stored on the line itself.
 */
using System.Linq;
using velnovio.Infrastructure.Common.Standard.Dtos.Items;
using velnovio.Infrastructure.Common.Standard.ValueObjects;
using velnovio.MobileShared.Core;

namespace velnovio.MobileShared.Models.Common
{
    public class InvoiceLineModel:NotifyPropertyChangedBase
    {
        public int Id { get; set; }
        public ItemInfoDto Item { get; set; }
        public string SerialNumber { get; set; }
        /// <summary>
        /// Prefers the default barcode and falls back to the first one; null when there is none.
        /// </summary>
        public string Barcode => Item.Barcodes.FirstOrDefault(x => x.IsDefault)?.Value ?? Item.Barcodes.FirstOrDefault()?.Value;
        public ItemCodeDisplayModel ItemCodeDisplay { get; set; }
        public string ItemNumberInternal => Item.ItemNumberInternal;
        public string ItemNumberSupplier => Item.ItemNumberSupplier;
        public string ShopItemNumber => Item.ShopItemNumber;
        /// <summary>
        /// Uses the small image when it has visible text. It falls back to ImageUrl when the small
        /// one is null, empty or whitespace.
        /// </summary>
        public string ImageUrl => string.IsNullOrWhiteSpace(Item.ImageUrlSmall) ? Item.ImageUrl : Item.ImageUrlSmall;

        /// <summary>
        /// Checks the line's own SerialNumber, whereas the batch and best-before flags below read
        /// from Item.
        /// </summary>
        public bool HasSerialNumber => !string.IsNullOrWhiteSpace(SerialNumber);
        public bool HasBatchNumber => !string.IsNullOrWhiteSpace(Item.BatchNumber);
        public bool HasBestBeforeDate => Item.BestBefore.HasValue;
        /// <summary>
        /// The "d" format gives the current culture's short date pattern, and the result is null
        /// when BestBefore has no value.
        /// </summary>
        public string BestBeforeDateFormatted => Item.BestBefore?.ToString("d");
        public int Quantity { get; set; }
        public bool HasReturn { get; set; }
    }
}
