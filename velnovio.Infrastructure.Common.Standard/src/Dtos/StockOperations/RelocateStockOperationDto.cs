/*
 * A stock operation carrying two InventoryKey values: one for the stock taken from and one for the
 * stock put to.
 */
using velnovio.Infrastructure.Common.Standard.Dtos.Core;

namespace velnovio.Infrastructure.Common.Standard.Dtos.StockOperations
{
    public class RelocateStockOperationDto : StockOperationBaseDto
    {
        public InventoryKey TakeFromStockInventoryKey { get; set; }
        public InventoryKey PutToStockInventoryKey { get; set; }
    }
}
