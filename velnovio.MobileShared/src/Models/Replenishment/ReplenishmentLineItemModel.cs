/*
 * Holds one replenishment line as the screens use it: the item with its codes, tags and batch
 * data, the quantities required, picked, put and not picked, and the source, transport and target
 * bins. A few computed properties shape this data for display. Manufacturer and ItemName are the
 * keys ItemSortingHelper uses when the device is set to sort by manufacturer and item name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using velnovio.Infrastructure.Common.Standard.Dtos.Bins;
using velnovio.Infrastructure.Common.Standard.Dtos.Items;
using velnovio.Infrastructure.Common.Standard.Dtos.Replenishments;

namespace velnovio.MobileShared.Models.Replenishment
{
    /// <summary>
    /// A line of a replenishment document: an item to move from its source bin through a transport bin.
    /// </summary>
    public class ReplenishmentLineItemModel
    {
        public int ReplenishmentId { get; set; }
        public int ReplenishmentLineId { get; set; }
        public int DocumentNumber { get; set; }
        public int ItemId { get; set; }
        public string ItemName { get; set; }
        public string Eanupc { get; set; }
        public List<ItemTagDto> Tags { get; set; }
        public List<ReplenishmentBatchManagementDto> BatchManagementList { get; set; }
        public string PicSmall { get; set; }
        public string PicLarge { get; set; }
        public int RequiredQty { get; set; }
        public int PickedQty { get; set; }
        public int PutQty { get; set; }
        public int NotPickedQty { get; set; }
        public BinDto SourceBin { get; set; }
        public TransportBinDto TransportBin { get; set; }
        /// <summary>
        /// Nullable, so a line may have no target bin.
        /// </summary>
        public int? ToBinId { get; set; }
        public DateTime RecordModifiedOn { get; set; }
        public List<ReplenishmentItemCodeDto> Codes { get; set; }
        public bool IsClosed { get; set; }
        public string Manufacturer { get; set; }

        /// <summary>
        /// Uses the small picture as the line's image.
        /// </summary>
        public string ImageUrl => PicSmall;

        /// <summary>
        /// No tags give an empty string rather than null; for example, the tags A and Fragile give
        /// "A, Fragile".
        /// </summary>
        public string TagsCsvString => Tags == null ? string.Empty : string.Join(", ", Tags.Select(x => x.Name));

        /// <summary>
        /// The item's A, B or C tag, if it has one.
        /// </summary>
        public string AbcItemTag => Tags?.Select(x => x.Name).FirstOrDefault(tag => string.Equals(tag, "A", StringComparison.OrdinalIgnoreCase)
                                                                                 || string.Equals(tag, "B", StringComparison.OrdinalIgnoreCase)
                                                                                 || string.Equals(tag, "C", StringComparison.OrdinalIgnoreCase));
    }
}
