using System.Collections.Generic;

namespace velnovio.Infrastructure.Common.Standard.Dtos.Stock
{
    /// <summary>
    /// Asks for a stock shortage on a bin to be resolved.
    /// </summary>
    public class StockShortageBinDto
    {
        //
        // Summary:
        //     Get or set PicklistId property. In semi-automatic mode this should be provided.
        public int PicklistId { get; set; }
        //
        // Summary:
        //     Get or set BinId property
        public int BinId { get; set; }
        //
        // Summary:
        //     Get or set ListOfItemIds property. If null all items on that bin should be resolved.
        public List<int> ListOfItemIds { get; set; }
    }
}
