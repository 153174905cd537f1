using System.Collections.Generic;
using System.Linq;
using velnovio.Infrastructure.Common.Standard.Dtos.Bins;

namespace velnovio.Mobile.Helpers
{
    public static class BatchManagementHelper
    {
        /// <summary>
        /// True when all the stock records carry one and the same batch number and best-before date.
        /// </summary>
        public static bool IsSameBBDorBNOnSameItems(IEnumerable<BinItemQuantityResultDto> stock)
        {
            return stock != null && stock
                .Select(x => (x.InventoryKey?.BatchNumber ?? string.Empty, x.InventoryKey?.BestBeforeDate?.Date))
                .Distinct()
                .Count() == 1;
        }
    }
}
