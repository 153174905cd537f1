/*
 * Describes one picklist line: the quantity of an item in a bin, its order line, a deletion flag,
 * the manufacturer and the picking status. The box range and the counts of other items and orders
 * are nullable, so a line can leave them unset.
 */
using velnovio.Infrastructure.Common.Standard.Dtos.Bins;
using velnovio.Infrastructure.Common.Standard.Dtos.Items;
using velnovio.Infrastructure.Common.Standard.Enums;

namespace velnovio.Infrastructure.Common.Standard.Dtos.Picklist
{
    public class PicklistDetailDto
    {
        public int PicklistId { get; set; }
        public int Quantity { get; set; }
        public ItemInfoDto Item { get; set; }
        public BinDto Bin { get; set; }
        public bool InMultipleBins { get; set; }
        public int OrderlineId { get; set; }
        public bool Deleted { get; set; }
        public int? FromBox { get; set; }
        public int? ToBox { get; set; }
        public int? OtherItemsCount { get; set; }
        public int? OrdersOnPicklist { get; set; }
        public PicklistPickingProgressEnum PickingStatus { get; set; }
        public string Manufacturer { get; set; }
    }
}
