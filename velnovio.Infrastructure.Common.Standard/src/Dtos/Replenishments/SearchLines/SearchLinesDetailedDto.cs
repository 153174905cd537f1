/*
 * Flattens one replenishment line for search results. It puts the item's numbers, name and
 * pictures and the ids and names of its source and transport bins next to its quantities and
 * closed flag.
 */
namespace velnovio.Infrastructure.Common.Standard.Dtos.Replenishments.SearchLines
{
    public class SearchLinesDetailedDto
    {
        public int ReplenishmentId { get; set; }
        public int ReplenishmentLineId { get; set; }
        public int ItemId { get; set; }
        public string ItemNrInt { get; set; }
        public string EANUPC { get; set; }
        public string ItemName { get; set; }
        public int FromBinId { get; set; }
        public string FromBinName { get; set; }
        public int TransportBinId { get; set; }
        public string TransportBinName { get; set; }
        public int RequiredQty { get; set; }
        public int PickedQty { get; set; }
        public int NotPickedQty { get; set; }
        public int PutQty { get; set; }
        public bool IsClosed { get; set; }
        public string picSmall { get; set; }
        public string picLarge { get; set; }
    }
}
