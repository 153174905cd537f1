/*
 * Search criteria for the bin-item log: optional item, bin and language filters plus paging by
 * page number and size or by first and last row. Every field is nullable.
 */
namespace velnovio.Infrastructure.Common.Standard.Dtos.Items
{
    public class InventoryBinItemLogSearchDto
    {
        public int? itemId { get; set; }
        public int? binId { get; set; }

        public int? languageId { get; set; }

        public int? pageNumber { get; set; }
        public int? firstRow { get; set; }
        public int? lastRow { get; set; }
        public int? pageSize { get; set; }
    }
}
