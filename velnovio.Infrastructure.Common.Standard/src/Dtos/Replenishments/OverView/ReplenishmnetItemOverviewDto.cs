/*
 * Sums up item quantities for one replenishment, with picked, missing, not picked and total each
 * held as a separate count.
 */
namespace velnovio.Infrastructure.Common.Standard.Dtos.Replenishments.OverView
{
    public class ReplenishmnetItemOverviewDto
    {
        public int ReplenishmentId { get; set; }
        public int PickedItemsQty { get; set; }
        public int MissingItemsQty { get; set; }
        public int NotPickedItemsQty { get; set; }
        public int TotalItemsQty { get; set; }
    }
}
