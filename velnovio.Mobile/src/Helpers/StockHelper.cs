using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using velnovio.Infrastructure.Common.Standard.Core;
using velnovio.Infrastructure.Common.Standard.Dtos.Bins;
using velnovio.MobileShared.Services.Stock;

namespace velnovio.Mobile.Helpers
{
    public static class StockHelper
    {
        /// <summary>
        /// The item's stock records in the bin (of the location, or the device's when none is
        /// given); null when the bin holds none of it.
        /// </summary>
        public static async Task<IEnumerable<BinItemQuantityResultDto>> CheckStock(string locationCode, string binName, int itemId)
        {
            var binService = ServiceLocator.Instance.Resolve<IBinService>();
            var binItems = locationCode == null
                ? await binService.GetBinItems(binName)
                : await binService.GetBinItems(locationCode, binName);
            var stock = binItems?.Where(x => x.InventoryKey?.ItemId == itemId && x.Quantity > 0).ToList();
            return stock == null || stock.Count == 0 ? null : stock;
        }
    }
}
