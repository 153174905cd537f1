using System.Collections.Generic;
using System.Threading.Tasks;
using velnovio.Infrastructure.Common.Standard.Dtos.Items;
using velnovio.MobileShared.Models.Common;

namespace velnovio.MobileShared.Services.Item
{
    /// <summary>
    /// Item lookup by id, barcode or search term.
    /// </summary>
    public interface IItemService
    {
        Task<ItemInfoModel> GetItemInfo(int id);

        /// <summary>
        /// Takes only a barcode; no location is passed.
        /// </summary>
        Task<ItemInfoModel> GetItemInfo(string barcode);

        Task<IList<ItemInfoModel>> ItemQuickSearch(string searchTerm);

        /// <summary>
        /// Returns true if a respective row has been found in BatchBestBeforeDates. <see cref="IsBatchManagementEnabled"/>
        /// </summary>
        /// <exception cref="ItemNotFoundException"></exception>
        Task<bool> HasBatchManagementInformation(ItemInfoModel itemInfo);

        /// <see cref="HasBatchManagementInformation"/>
        Task<bool> ShouldDisplayBatchManagement(ItemInfoModel itemInfo);

        /// <summary>
        /// Updates bin stock of the current item of the picklist.
        /// </summary>
        Task UpdateCurrentItemBinStockInformation(IPicklistModelBase picklist);

        /// <summary>
        /// Resolves a scanned code for one picklist.
        /// </summary>
        Task<ScanInItemInfoDto> GetItemFromBarcode(string itemCode, int picklistId);
    }
}
