/*
 * Declares the awaitable bin calls of the mobile service client: it looks up a single BinDto by id
 * or name, lists bins by several filters, returns stock and price rows for a bin, and handles
 * transport bins by name or picklist id. Optional parameters default to null or false, so callers
 * pass only the filters they need.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using velnovio.Infrastructure.Common.Standard.Dtos.Bins;
using velnovio.Infrastructure.Common.Standard.Dtos.Core;
using velnovio.Infrastructure.Common.Standard.Dtos.ModelDto.Bins;
using velnovio.Infrastructure.Common.Standard.Dtos.Picklist;
using velnovio.Infrastructure.Common.Standard.Enums;

namespace velnovio.MobileShared.ServiceClient.Interfaces
{
    #region using

    #endregion

    public interface IBinServiceClient
    {
        #region Public Methods and Operators
        Task<BinDto> GetBin(int id);
        
        Task<BinDto> GetBinByName(string binName);

        Task<IEnumerable<BinDto>> GetEmptyBins(string forLocation);

        /// <summary>
        /// getOnlyAvailable is a nullable bool, so it has three states: true, false and the default
        /// null.
        /// </summary>
        Task<IEnumerable<BinDto>> GetBinsContainingItem(int itemId, string forLocation = null, bool? getOnlyAvailable = null);

        Task<IEnumerable<BinDto>> GetBins(string forLocation = null, string binName = null, bool detailed = false);

        /// <summary>
        /// Only forLocation is required. itemId and bestBeforeDate are nullable, and every other
        /// filter defaults to null.
        /// </summary>
        Task<IEnumerable<BinItemQuantityResultDto>> GetStockInformation(
            string forLocation,
            string binName = null,
            int? itemId = null,
            string batchNumber = null,
            DateTime? bestBeforeDate = null,
            string serialNumber = null);

        Task<IEnumerable<BinItemQuantityAndPriceResultDto>> GetBinItemsWithPrices(string forLocation, string binName);

        /// <summary>
        /// inventoryKey defaults to null, so a bin id alone is enough to call this.
        /// </summary>
        Task<IEnumerable<PicklistItemResultDto>> GetItemInfo(int binId, InventoryKey inventoryKey = null);

        Task<bool> ChangePicklistItemBin(PicklistChangeItemBinsDto picklistChangeItemBinsDto);

        Task<IEnumerable< BinDto >> GetTransportBins(int picklistId);

        Task<TransportBinValidationDto> ValidateTransportBin ( string binName, string mobileLocation = null );

        Task<TransportBinDto> ConnectStockDocuments ( TransportBinDocumentMatchDto dto );

        /// <summary>
        /// MovePicklistItemsToTransportBin and ReleaseTransportBin return a plain Task with no
        /// result value.
        /// </summary>
        Task MovePicklistItemsToTransportBin ( PicklistItemToTransportBinPickDto dto );

        Task<TransportBinDocumentMatchDto> CheckTransportBinIsValid ( string transportBin );

        Task<TransportBinDocumentMatchDto> CheckTransportBinOnPicklistIsValid ( string transportBin, int picklistId );

        Task ReleaseTransportBin ( string binName );

        Task<IEnumerable< TransportBinDocumentMatchDto >> GetTransportBinsAttachedToDocumentType (
            BinDocumentTypeEnum documentType );
        #endregion
    }
}
