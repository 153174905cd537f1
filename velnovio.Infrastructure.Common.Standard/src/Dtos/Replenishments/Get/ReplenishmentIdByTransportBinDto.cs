/*
 * Pairs a replenishment id with a transport bin id.
 */
namespace velnovio.Infrastructure.Common.Standard.Dtos.Replenishments.Get
{
    public class ReplenishmentIdByTransportBinDto
    {
        public int ReplenishmentId { get; set; }
        public int TransportBinId { get; set; }
    }
}
