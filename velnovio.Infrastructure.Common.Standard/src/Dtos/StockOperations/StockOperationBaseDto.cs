/*
 * Adds a location id and a user name to ItemQuantityOperationDto. The relocation and plain stock
 * operation DTOs derive from it.
 */
using velnovio.Infrastructure.Common.Standard.Dtos.Items;

namespace velnovio.Infrastructure.Common.Standard.Dtos.StockOperations
{
    public class StockOperationBaseDto : ItemQuantityOperationDto
    {
        public string LocationId { get; set; }
        public string UserName { get; set; }
    }
}
