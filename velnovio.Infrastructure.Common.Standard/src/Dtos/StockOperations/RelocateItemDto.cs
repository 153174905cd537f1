/*
 * Relocation request that names source and destination bins by string and lists the stock
 * operations to perform between them.
 */
using System.Collections.Generic;

namespace velnovio.Infrastructure.Common.Standard.Dtos.StockOperations
{
    public class RelocateItemDto
    {
        public string SourceBin { get; set; }
        public string DestinationBin { get; set; }
        public IList<RelocateStockOperationDto> StockOperationDtos { get; set; }
    }
}
