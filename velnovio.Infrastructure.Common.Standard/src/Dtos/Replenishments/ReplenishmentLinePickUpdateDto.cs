/*
 * Holds the picked quantity of an item on one replenishment line.
 */
namespace velnovio.Infrastructure.Common.Standard.Dtos.Replenishments
{
    public class ReplenishmentLinePickUpdateDto
    {
        public int ReplenishmentLineId { get; set; }

        public int PickedQty { get; set; }

        public int ItemId { get; set; }
    }
}
