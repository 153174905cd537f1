/*
 * One replenishment line: an item taken from a source bin into a transport bin, with required,
 * picked, not picked and put quantities and a closed flag.
 */
namespace velnovio.Infrastructure.Common.Standard.Dtos.Replenishments
{
    public class ReplenishmentLineDto
    {
        public int ReplenishmentLineId { get; set; }
        public int ItemId { get; set; }
        public int FromBinId { get; set; }
        public int TransportBinId { get; set; }
        public int RequiredQty { get; set; }
        public int PickedQty { get; set; }
        public int NotPickedQty { get; set; }
        public int PutQty { get; set; }
        public bool IsClosed { get; set; }
    }
}
