/*
 * Parameters for creating a replenishment document between two locations with a total quantity.
 * The flags choose whether target stock, minimum stock, open orders and the oldest best-before
 * date are included, and whether to split by source location group.
 */
namespace velnovio.Infrastructure.Common.Standard.Dtos.Replenishments
{
    public class ReplenishmentDocumentCreateParamsDto
    {
        public int FromLocId { get; set; }
        public int ToLocId { get; set; }
        public int TotalReplenishmentQty { get; set; }
        public bool SplitByFromLocationGroup { get; set; }
        public bool IncludeTargetStock { get; set; }
        public bool IncludeMinStock { get; set; }
        public bool IncludeOpenOrders { get; set; }
        public bool IncludeOldestBBD { get; set; }
    }
}
