/*
 * Carries a replenishment line's required, picked and not picked quantities.
 */
namespace velnovio.Infrastructure.Common.Standard.Dtos.Replenishments
{
    public class ReplenishmentLineUpdateQtyDto
    {
        public int ReplenishmentLineId { get; set; }

        public int RequiredQty { get; set; }

        public int PickedQty { get; set; }

        public int NotPickedQty { get; set; }
    }
}
