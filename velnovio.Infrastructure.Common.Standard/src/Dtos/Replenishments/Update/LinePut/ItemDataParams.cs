/*
 * Per-item input for putting stock away: the item, the put quantity, and an optional best-before
 * date and batch number.
 */
using System;

namespace velnovio.Infrastructure.Common.Standard.Dtos.Replenishments.Update.LinePut
{
    public class ItemDataParams
    {
        public int ItemId { get; set; }
        public int PutQty { get; set; }
        public DateTime? BestBeforeDate { get; set; }
        public string BatchNumber { get; set; }
    }
}
