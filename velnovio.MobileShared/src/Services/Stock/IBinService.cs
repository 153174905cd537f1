/*
 * Declares bin lookups and transport-bin handling for stock work. It covers suggesting bins for a
 * movement operation and item, reading bin contents and prices, and finding bins by name, by id or
 * by a contained item. It also covers loading all bins and validating, connecting, filling and
 * releasing transport bins tied to picklists or document types. Every member except none returns a
 * Task.
 */
using velnovio.Infrastructure.Common.Standard.Dtos.Bins;
using velnovio.Infrastructure.Common.Standard.Dtos.ModelDto.Bins;
using velnovio.Infrastructure.Common.Standard.Dtos.Picklist;
using velnovio.Infrastructure.Common.Standard.Enums;
using velnovio.MobileShared.Models.Common;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace velnovio.MobileShared.Services.Stock
{
    public interface IBinService
    {
        /// <summary>
        /// excludedBins holds bin names as strings and defaults to null. SuggestBinsOrEmptyMessage
        /// takes the same arguments.
        /// </summary>
        Task<IEnumerable<BinModel>> SuggestBins(StockMovementOperationsEnum operation, int itemId, IEnumerable<string> excludedBins = null);
        Task<IEnumerable<BinModel>> SuggestBinsOrEmptyMessage(StockMovementOperationsEnum operation, int itemId, IEnumerable<string> excludedBins = null);
        /// <summary>
        /// There are two overloads: one takes the bin name alone, and the other also takes a
        /// location code.
        /// </summary>
        Task<IEnumerable<BinItemQuantityResultDto>> GetBinItems(string binName);
        Task<IEnumerable<BinItemQuantityResultDto>> GetBinItems(string locationCode, string binName);
        Task<IEnumerable<BinItemQuantityAndPriceResultDto>> GetBinItemsWithPrices(string binName);
        Task<BinDto> GetBinByName(string binName, bool checkAllLocations = false);
        Task<bool> BinExists(string binName);
        Task<BinDto> GetBinInfoForItem(int itemId, string binName);
        Task<BinDto> GetBinById(int id);
        /// <summary>
        /// getOnlyAvailable is a nullable bool that defaults to null, which gives a third state
        /// besides true and false. forLocation also defaults to null.
        /// </summary>
        Task<IEnumerable<BinModel>> GetBinsContainingItem(int itemId, bool? getOnlyAvailable = null, string forLocation = null);
        Task<IEnumerable<BinItemQuantityResultDto>> GetItemsInBin(string binName);
        Task<IEnumerable<BinItemQuantityResultDto>> GetBinItemData(string binName, int itemId);
        /// <summary>
        /// forceReload defaults to false.
        /// </summary>
        Task LoadAllBins(bool forceReload = false);
        Task<bool> ChangePicklistItemBin(PicklistChangeItemBinsDto dto);
        Task<IEnumerable<BinDto>> GetTransportBins(int picklistId);
        Task<TransportBinValidationDto> ValidateTransportBin(string binName, string mobileLocation = null);
        Task<TransportBinDto> ConnectStockDocuments(TransportBinDocumentMatchDto dto);
        Task MovePicklistItemsToTransportBin(PicklistItemToTransportBinPickDto dto);
        Task<TransportBinDocumentMatchDto> CheckTransportBinIsValid(string transportBin);
        Task<TransportBinDocumentMatchDto> CheckTransportBinOnPicklistIsValid(string transportBin, int picklistId);
        Task ReleaseTransportBin(string binName);
        Task<IEnumerable<TransportBinDocumentMatchDto>> GetTransportBinsAttachedToDocumentType(BinDocumentTypeEnum documentType);
    }
}
