/*
 * Holds two shapes used when picking: a source bin with name, group and sort number, and a
 * transport bin name tied to a replenishment id.
 */
namespace velnovio.Infrastructure.Common.Standard.Dtos.Replenishments
{
    public class ReplenishmentFromBinDto
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Group { get; set; }
        public int SortNumber { get; set; }
    }

    public class ReplenishmentTransportBinForPickDto
    {
        public int ReplenishmentId { get; set; }
        public string TransportBinName { get; set; }
    }
}
