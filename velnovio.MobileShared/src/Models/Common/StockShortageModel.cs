/*
 * Carries a shortage record for display: the ids of the item and bin, the bin and item details,
 * who reported it and the item's default barcode.
 */
using System;
using velnovio.Infrastructure.Common.Standard.Dtos.Bins;
using velnovio.Infrastructure.Common.Standard.ValueObjects;

namespace velnovio.MobileShared.Models.Common
{
    /// <summary>
    /// A reported stock shortage of an item in a bin.
    /// </summary>
    public class StockShortageModel
    {
        public int Id { get; set; }
        public DateTime CreatedDate { get; set; }
        public int ItemId { get; set; }
        public int BinId { get; set; }
        /// <summary>
        /// Both links are nullable, so either may be absent.
        /// </summary>
        public int? PicklistId { get; set; }
        public int? ReplenishmentId { get; set; }
        public bool Resolved { get; set; }
        public BinDto Bin { get; set; }
        public ItemInfoModel ItemInfo { get; set; }
        public string CreatedByUserName { get; set; }
        public ItemCode DefaultBarcode { get; set; }
    }
}
