/*
 * Returned after a replenishment is created: its id, document number, item count and total
 * quantity.
 */
namespace velnovio.Infrastructure.Common.Standard.Dtos.Replenishments
{
    public class ReplenishmentCreateResponseDto
    {
        public int ReplenishmentId { get; set; }
        public int DocumentNumber { get; set; }
        public int NumberOfItems { get; set; }
        public int TotalReplenishmentQty { get; set; }
    }
}
