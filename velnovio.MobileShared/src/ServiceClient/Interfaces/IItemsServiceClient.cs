/*
 * Declares awaitable item calls. They cover item info by numeric id or by EAN within a location,
 * quick search by term, special info and barcode lookup within a picklist. The stock changes (put,
 * take, relocate one item or a whole bin, inventory) return success as a bool.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using velnovio.Infrastructure.Common.Standard.Dtos.Items;
using velnovio.Infrastructure.Common.Standard.Dtos.StockOperations;
using velnovio.Infrastructure.Common.Standard.Exceptions;
using velnovio.Infrastructure.Common.Standard.Dtos.Delivery;

namespace velnovio.MobileShared.ServiceClient.Interfaces
{
    #region using

    #endregion

    public interface IItemsServiceClient
    {
        #region Public Methods and Operators

        /// <summary>
        /// Both GetItemInfo overloads default handleErrors to true. The EAN overload also takes an
        /// optional supplier id and an enableGs1 flag that defaults to false.
        /// </summary>
        Task<ItemInfoDto> GetItemInfo(int id, bool handleErrors = true);
        
        /// <exception cref="ItemNotFoundException"></exception>
        Task<ItemInfoDto> GetItemInfo(string ean, string locationCode, int? supplierId = null, bool handleErrors = true, bool enableGs1 = false);
        Task<IList<ItemQuickSearchResultDto>> ItemQuickSearch(string term, string locationCode);
        /// <summary>
        /// PutToStock and TakeFromStock each send a whole list of StockOperationDto in one call.
        /// </summary>
        Task<bool> PutToStock(IList<StockOperationDto> putToStockDto);
        Task<bool> TakeFromStock(IList<StockOperationDto> takeFromStockDto);
        Task<bool> Relocate(RelocateItemDto relocateItemDto);
        Task<bool> RelocateAll(RelocateBinDto relocateBinDto);
        Task<List<ItemSpecialInfoDto>> GetSpecialInfo(int id, string locationId, int qty = 0);
        /// <exception cref="ItemNotFoundException"></exception>
        Task<bool> PutInventory(InventoryDto dto);
        Task<ScanInItemInfoDto> GetItemFromBarcode(string itemCode, int picklistId);
        #endregion
    }
}
