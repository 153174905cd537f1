using System.Collections.Generic;
using System.Threading.Tasks;
using velnovio.Infrastructure.Common.Standard.Dtos.Bins;
using velnovio.Infrastructure.Common.Standard.Dtos.Picklist;
using velnovio.Infrastructure.Common.Standard.Enums;
using velnovio.MobileShared.Models.Common;

namespace velnovio.MobileShared.Services.Inventory
{
    /// <summary>
    /// Counts bins and finishes inventory from scanned items.
    /// </summary>
    public interface IInventoryService
    {
        /// <exception cref="RetryLoginException"></exception>
        Task<bool> Finish(BinDto bin, bool isWholeBinInventory, IEnumerable<ScannedItemModel> scannedItems);

        /// <summary>
        /// If a user has entered an ongoing inventory asynchronously through the websocket, ask this async method
        /// whether the information should pop up. Regular bins where inventory is not ongoing = false
        /// </summary>
        Task<bool> ShouldAskOngoingInventoryQuestion(int binId);

        /// <summary>
        /// Same check narrowed to one item in the bin.
        /// </summary>
        Task<bool> ShouldAskOngoingInventoryQuestion(int binId, int itemId);
        
        /// <summary>
        /// Call when an item is scanned to check whether to finish inventory
        /// </summary>
        /// <param name="bin">see <see cref="Finish(BinDto, bool, IEnumerable{ScannedItemModel})"/></param>
        /// <param name="scannedItems">see <see cref="Finish(BinDto, bool, IEnumerable{ScannedItemModel})"/></param>
        /// <param name="currentBinContents">If the current contents can be provided, used for optimization</param>
        Task<bool> AreAllCurrentItemsScanned(BinDto bin, ICollection<ScannedItemModel> scannedItems,
            IEnumerable<BinItemQuantityResultDto> currentBinContents = null);
    }
}
