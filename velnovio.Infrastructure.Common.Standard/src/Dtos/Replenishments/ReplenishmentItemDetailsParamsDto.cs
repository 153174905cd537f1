/*
 * Selects replenishment item details by an optional replenishment id and an optional transport
 * bin.
 */
namespace velnovio.Infrastructure.Common.Standard.Dtos.Replenishments
{
    public class ReplenishmentItemDetailsParamsDto
    {
        public int? ReplenishmentId { get; set; }
        public int? TransportBin { get; set; }
    }
}
