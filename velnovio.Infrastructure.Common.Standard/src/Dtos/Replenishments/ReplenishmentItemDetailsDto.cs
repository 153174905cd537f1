/*
 * Gives the full view of one replenishment line for an item. It holds identifiers, names,
 * pictures, tags, batch data, the source bin, the transport bin and the required, picked, put and
 * not picked quantities.
 */
using velnovio.Infrastructure.Common.Standard.Dtos.Bins;
using velnovio.Infrastructure.Common.Standard.Dtos.Items;
using System;
using System.Collections.Generic;

namespace velnovio.Infrastructure.Common.Standard.Dtos.Replenishments
{
    public class ReplenishmentItemDetailsDto
    {
        public int ReplenishmentId { get; set; }
        public int ReplenishmentLineId { get; set; }
        public int DocumentNumber { get; set; }
        public int ItemId { get; set; }
        public string ItemNrInt { get; set; }
        public string ItemName { get; set; }
        public string Eanupc { get; set; }
        public List<ItemTagDto> TagList { get; set; }
        public List<ReplenishmentBatchManagementDto> BatchManagementList { get; set; }
        public bool IsClosed { get; set; }
        public string PicSmall { get; set; }
        public string PicLarge { get; set; }
        public int RequiredQty { get; set; }
        public int PickedQty { get; set; }
        public int PutQty { get; set; }
        public int NotPickedQty { get; set; }
        public ReplenishmentFromBinDto FromBin { get; set; }
        public TransportBinDto TransportBin { get; set; }
        /// <summary>
        /// Not nullable, so an unset value reads as DateTime.MinValue rather than null.
        /// </summary>
        public DateTime RecordModifiedOn { get; set; }
        /// <summary>
        /// Codes by which the item can be scanned, each wrapped in a ReplenishmentItemCodeDto.
        /// </summary>
        public List<ReplenishmentItemCodeDto> ScannableItemCodesList { get; set; }
        public string Manufacturer { get; set; }
    }
}
