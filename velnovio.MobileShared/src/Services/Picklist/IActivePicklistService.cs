/*
 * Declares awaitable bin queries keyed by bin name. They report whether the bin has items on an
 * active picklist, return all quantity models for the bin, and return one quantity model for a
 * given InventoryKey.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using velnovio.Infrastructure.Common.Standard.Dtos.Bins;
using velnovio.Infrastructure.Common.Standard.Dtos.Core;
using velnovio.MobileShared.Models.Common;

namespace velnovio.MobileShared.Services.Picklist
{
    public interface IActivePicklistService
    {
        Task<bool> BinHasItemsOnActivePicklist ( string binName );
        
        /// <summary>
        /// Returns ALL quantities known regarding a bin including during restocking
        /// </summary>
        Task<IEnumerable<BinItemQuantityModel>> GetQuantities(string binName);

        Task<BinItemQuantityModel> GetQuantitiesOrNullIfMatchesMultiple(string binName, InventoryKey inventoryKey);
    }
}
