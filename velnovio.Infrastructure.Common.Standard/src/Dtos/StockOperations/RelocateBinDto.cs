/*
 * Request to move a whole bin, using full BinDto objects for source and destination, plus a
 * free-text reason.
 */
using velnovio.Infrastructure.Common.Standard.Dtos.Bins;

namespace velnovio.Infrastructure.Common.Standard.Dtos.StockOperations
{
    public class RelocateBinDto
    {
        public BinDto SourceBin { get; set; }

        public BinDto DestinationBin { get; set; }

        public string Reason { get; set; }
    }
}
