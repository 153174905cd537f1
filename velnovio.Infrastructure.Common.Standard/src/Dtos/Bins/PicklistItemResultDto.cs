/*
 * Pairs an InventoryKey with a quantity on a picklist and a quantity in a bin; the constructors
 * build the key from item, batch and best-before values.
 */
using System;
using velnovio.Infrastructure.Common.Standard.Dtos.Core;

namespace velnovio.Infrastructure.Common.Standard.Dtos.Bins
{
    public class PicklistItemResultDto
    {
        /// <summary>
        /// Leaves InventoryKey null and both quantities at 0, for code that fills in the properties
        /// afterwards.
        /// </summary>
        public PicklistItemResultDto()
        {}

        /// <summary>
        /// Chains to the five-argument constructor with a null batch number and a null best-before
        /// date; for example, (5, 3, 10) keys item 5 with no batch or date.
        /// </summary>
        public PicklistItemResultDto(int itemId, int quantityOnPicklist, int quantityInBin) : this(itemId, null, null, quantityOnPicklist, quantityInBin)
        {}

        public PicklistItemResultDto(int itemId, string batchNumber, DateTime? bestBeforeDate, int quantityOnPicklist, int quantityInBin)
        {
            InventoryKey = new InventoryKey(itemId, batchNumber, bestBeforeDate);
            QuantityOnPicklist = quantityOnPicklist;
            QuantityInBin = quantityInBin;
        }

        public InventoryKey InventoryKey { get; set; }

        public int QuantityOnPicklist { get; set; }

        public int QuantityInBin { get; set; }
    }
}
