using System.Collections.Generic;
using System.Linq;
using velnovio.Infrastructure.Common.Standard.Dtos.Bins;
using velnovio.Infrastructure.Common.Standard.Dtos.Core;
using velnovio.MobileShared.Resources;

namespace velnovio.MobileShared.Models.Common
{
    /// <summary>
    /// The stock of an item in a bin and how much of it active picklists reserve.
    /// </summary>
    public class BinItemQuantityModel
    {
        private readonly bool _picklistCheckDisabled;

        public BinItemQuantityModel(PicklistItemResultDto picklistItemResult, bool picklistCheckDisabled)
        {
            InventoryKey = picklistItemResult.InventoryKey;
            QuantityInBin = picklistItemResult.QuantityInBin;
            QuantityOnPicklist = picklistItemResult.QuantityOnPicklist;
            _picklistCheckDisabled = picklistCheckDisabled;
        }

        public static BinItemQuantityModel ItemNotInBinFactory(InventoryKey inventoryKey)
        {
            return new BinItemQuantityModel(new PicklistItemResultDto { InventoryKey = inventoryKey }, false);
        }

        public InventoryKey InventoryKey { get; }

        public int QuantityInBin { get; }

        public int QuantityOnPicklist { get; }

        /// <summary>
        /// Null when the quantity may be taken off the bin: not more than it holds (unless
        /// ignoreOutBound) and leaving what picklists reserve; else the message why not.
        /// </summary>
        public string ValidateAvailability(int quantity, bool ignoreOutBound = false)
        {
            if (!ignoreOutBound && quantity > QuantityInBin)
            {
                return string.Format(VelnovioMobileResource.General_NoStockInBin, QuantityInBin);
            }

            if (!_picklistCheckDisabled && QuantityOnPicklist > 0 && QuantityInBin - quantity < QuantityOnPicklist)
            {
                return string.Format(VelnovioMobileResource.General_ItemsOnPicklist, QuantityOnPicklist);
            }

            return null;
        }
    }

    public static class BinItemQuantityModelExtensions
    {
        /// <summary>
        /// ValidateAvailability of the bin item with the key; an item the bin does not hold has nothing reserved.
        /// </summary>
        public static string ValidateAvailability(this IEnumerable<BinItemQuantityModel> binItems, InventoryKey inventoryKey, int quantity, bool ignoreOutBound = false)
        {
            var binItem = binItems.FirstOrDefault(x => x.InventoryKey == inventoryKey) ?? BinItemQuantityModel.ItemNotInBinFactory(inventoryKey);
            return binItem.ValidateAvailability(quantity, ignoreOutBound);
        }
    }
}
