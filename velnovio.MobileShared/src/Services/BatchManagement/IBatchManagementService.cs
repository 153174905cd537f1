using System.Collections.Generic;
using System.Threading.Tasks;
using velnovio.Infrastructure.Common.Standard.Dtos.Bins;
using velnovio.MobileShared.Core.Models;
using velnovio.Infrastructure.Common.Standard.Dtos.Core;
using velnovio.MobileShared.Models.Common;

namespace velnovio.MobileShared.Services.BatchManagement
{
    /// <summary>
    /// Decides when batch numbers and best before dates apply and checks them against bin content.
    /// </summary>
    public interface IBatchManagementService
    {
        /// <summary>
        /// Returns true if an item must look AND feel as if it comes with a batch number/best before date, and thus MobileWarehouse should make an effort to fetch
        /// batch number/best before date when receiving the item, when handling it
        /// and when displaying it in a bin
        /// </summary>
        Task<bool> RequiresBatchManagementData(ItemInfoModel itemInfo);
        Task<bool> IsBatchManagementEnabled();
        Task<bool> ShouldDisplayBatchManagement(ItemInfoModel itemInfo);
        /// <summary>
        /// Picks the bin row matching the given batch number and best before date;
        /// allowPartialMatch defaults to false.
        /// </summary>
        BinItemQuantityResultDto ValidateBatchManagementAndReturnMatch(IEnumerable<BinItemQuantityResultDto> currentBinContents, OptionalField<string> batchNumber, OptionalField<System.DateTime?> bestBeforeDate, bool allowPartialMatch = false);

        /// <summary>
        /// Checks an existing key against the given batch number and best before date;
        /// allowPartialMatch must be passed.
        /// </summary>
        bool ValidateInventoryKey(
            InventoryKey existing,
            OptionalField<string> batchNumber,
            OptionalField<System.DateTime?> bestBeforeDate,
            bool allowPartialMatch);
    }
}
