/*
 * Describes an inventory count for one bin at a location: a reason, per-item quantity operations
 * and a flag about items in the bin that are left unlisted.
 */
using System.Collections.Generic;
using System.Linq;

namespace velnovio.Infrastructure.Common.Standard.Dtos.Items
{
    public class InventoryDto
    {
        public InventoryDto()
        {
            // Starts with an empty sequence so callers can enumerate without a null check; the
            // setter can still assign null.
            QuantityOperation = Enumerable.Empty<ItemQuantityOperationDto>();
        }

        public string LocationCode { get; set; }
        public string BinName { get; set; }
        public string Reason { get; set; }
        public bool SetRemainingItemsInBinToZero { get; set; }

        public IEnumerable<ItemQuantityOperationDto> QuantityOperation { get; set; }
    }
}
