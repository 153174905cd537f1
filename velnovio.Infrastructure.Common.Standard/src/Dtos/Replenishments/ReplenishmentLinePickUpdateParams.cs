/*
 * Input for recording a pick: the item, the quantity, the transport bin and optional batch data,
 * plus an over-pick flag.
 */
using System;

namespace velnovio.Infrastructure.Common.Standard.Dtos.Replenishments
{
    public class ReplenishmentLinePickUpdateParams
    {
        public int ItemId { get; set; }

        public int PickedQty { get; set; }

        public int TransportBinId { get; set; }

        public string BatchNumber { get; set; }

        public DateTime? BestBeforeDate { get; set; }

        public bool IsOverPicked { get; set; }
    }
}
