/*
 * Suggests and looks up warehouse bins by combining the bin service client, a bins cache and a
 * database setting. SuggestBins picks a rule set by stock operation. Put-away style operations mix
 * bins that already hold the item with empty bins, while take-out lists bins holding the item.
 * SuggestBinsOrEmptyMessage swaps an empty result for one placeholder row. The PPS lookup setting
 * decides whether name lookups use the cache's PPS bins and whether item data is scoped to the
 * device's location. The transport-bin and picklist methods pass straight through to the client.
 */
using AutoMapper;
using velnovio.Infrastructure.Common.Standard.Core;
using velnovio.Infrastructure.Common.Standard.Dtos.Bins;
using velnovio.Infrastructure.Common.Standard.Dtos.ModelDto.Bins;
using velnovio.Infrastructure.Common.Standard.Dtos.Picklist;
using velnovio.Infrastructure.Common.Standard.Enums;
using velnovio.Infrastructure.Common.Standard.Extensions;
using velnovio.Infrastructure.Common.Standard.Helpers;
using velnovio.MobileShared.Config;
using velnovio.MobileShared.Interfaces;
using velnovio.MobileShared.Models.Common;
using velnovio.MobileShared.Resources;
using velnovio.MobileShared.ServiceClient.Interfaces;
using velnovio.MobileShared.Services.VelnovioSettings;
using velnovio.MobileShared.Services.Stock;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace velnovio.Mobile.Services.Stock
{
    public class BinService : IBinService
    {
        /// <summary>
        /// The client and the settings service are Lazy, so each is resolved only on first use.
        /// </summary>
        private readonly Lazy<IBinServiceClient> _binServiceClient;
        private readonly IAppSettings _appSettings;
        private readonly IBinsCache _binsCache;
        private readonly Lazy<IVelnovioSettingsService> _velnovioSettingsService;

        public BinService(Lazy<IBinServiceClient> binServiceClient, IAppSettings appSettings, IBinsCache binsCache, Lazy<IVelnovioSettingsService> velnovioSettingsService)
        {
            _binServiceClient = binServiceClient;
            _appSettings = appSettings;
            _binsCache = binsCache;
            _velnovioSettingsService = velnovioSettingsService;
        }

        private async Task<IEnumerable<BinModel>> SuggestBinsPutToStock(int itemId, IEnumerable<string> excludedBins = null)
        {
            // A null reply from either call becomes an empty sequence, so the filtering and
            // counting below never see null.
            var binsWithTheItem = await _binServiceClient.Value.GetBinsContainingItem(itemId, _appSettings.LocationCode) ?? Enumerable.Empty<BinDto>();
            var emptyBins = await _binServiceClient.Value.GetEmptyBins(_appSettings.LocationCode) ?? Enumerable.Empty<BinDto>();

            if (excludedBins != null)
            {
                // Names are compared ignoring case, so an excluded name drops a bin whatever its
                // casing.
                binsWithTheItem = binsWithTheItem.Where(x => !excludedBins.ContainsIgnoreCase(x.Name));
                emptyBins = emptyBins.Where(x => !excludedBins.ContainsIgnoreCase(x.Name));
            }

            // Bins holding the item come most-stocked first; empty bins follow their SortNumber.
            var nonEmptyBins = binsWithTheItem.OrderByDescending(x => x.Quantity).ToList();
            var sortedEmptyBins = emptyBins.OrderBy(x => x.SortNumber).ToList();

            var fullBinsToTake = Math.Min(VelnovioMobileConfig.PutToStock.SuggestedFullBinsCount, nonEmptyBins.Count);
            var emptyBinsToTake = Math.Min(VelnovioMobileConfig.PutToStock.SuggestedEmptyBinsCount, sortedEmptyBins.Count);

            // Unused full-bin slots go to empty bins. Take a full setting of 3, an empty setting
            // of 2, one bin holding the item and ten empty ones: full becomes 1, and empty starts
            // at 2 and rises to min(10, 2 + 2) = 4.
            if (fullBinsToTake < VelnovioMobileConfig.PutToStock.SuggestedFullBinsCount)
            {
                emptyBinsToTake = Math.Min(sortedEmptyBins.Count, emptyBinsToTake + (VelnovioMobileConfig.PutToStock.SuggestedFullBinsCount - fullBinsToTake));
            }

            // When there is no empty bin to offer, one extra full bin is taken instead. Take a
            // full setting of 3, five bins holding the item and none empty: full is 3 and empty is
            // 0, so full becomes min(5, 3 + 1) = 4.
            if (emptyBinsToTake < 1)
            {
                fullBinsToTake = Math.Min(nonEmptyBins.Count, fullBinsToTake + 1 - emptyBinsToTake);
            }

            var retval = new List<BinModel>();

            // Full bins are listed before empty ones, and HasItems marks which group each row came
            // from.
            retval.AddRange(nonEmptyBins.Take(fullBinsToTake).Select(MapToViewModel(true)));
            retval.AddRange(sortedEmptyBins.Take(emptyBinsToTake).Select(MapToViewModel(false)));

            return retval;
        }

        private async Task<IEnumerable<BinModel>> SuggestBinsTakeFromStock(int itemId, IEnumerable<string> excludedBins = null)
        {
            var binsWithTheItem = await _binServiceClient.Value.GetBinsContainingItem(itemId, _appSettings.LocationCode) ?? Enumerable.Empty<BinDto>();

            if (excludedBins != null)
            {
                binsWithTheItem = binsWithTheItem.Where(x => !excludedBins.ContainsIgnoreCase(x.Name));
            }

            // Take-out keeps the client's order and offers at most four bins, all flagged as
            // holding the item.
            return binsWithTheItem.Take(4).Select(MapToViewModel(true));
        }

        /// <summary>
        /// Every inbound, relocating or put-away operation uses the put-to-stock rules; any operation not
        /// listed throws NotSupportedException.
        /// </summary>
        public Task<IEnumerable<BinModel>> SuggestBins(StockMovementOperationsEnum operation, int itemId, IEnumerable<string> excludedBins = null)
        {
            switch (operation)
            {
                case StockMovementOperationsEnum.PutToStock:
                case StockMovementOperationsEnum.PutToStockWithDeliveryDocument:
                case StockMovementOperationsEnum.ReturnFromCustomer:
                case StockMovementOperationsEnum.RelocatePositive:
                case StockMovementOperationsEnum.RelocateNegative:
                case StockMovementOperationsEnum.ReplenishmentPut:
                    return SuggestBinsPutToStock(itemId, excludedBins);
                // TakeOut is the only operation that uses the take-from-stock rules.
                case StockMovementOperationsEnum.TakeOut:
                    return SuggestBinsTakeFromStock(itemId, excludedBins);
                default: throw new NotSupportedException($"SuggestBins for {operation} not implemented.");
            }
        }

        public async Task<IEnumerable<BinModel>> SuggestBinsOrEmptyMessage(StockMovementOperationsEnum operation, int itemId, IEnumerable<string> excludedBins = null)
        {
            var list = (await SuggestBins(operation, itemId, excludedBins))?.ToList();
            // The placeholder row carries the localized no-bins text as its Name, with HasItems
            // true and the device's location code, so the caller always gets at least one row.
            if (list.IsNullOrEmpty())
            {
                list = new List<BinModel>() { new BinModel() { HasItems = true, Name = VelnovioMobileResource.ItemInfo_SuggestedBins_Empty, LocationCode = _appSettings.LocationCode } };
            }

            return list;
        }

        public async Task<IEnumerable<BinItemQuantityResultDto>> GetBinItems(string binName)
        {
            var response = await _binServiceClient.Value.GetStockInformation(_appSettings.LocationCode, binName);
            // A null reply becomes an empty sequence. This overload uses the device's location,
            // while the next one takes the location from the caller.
            return response ?? Enumerable.Empty<BinItemQuantityResultDto>();
        }

        public async Task<IEnumerable<BinItemQuantityResultDto>> GetBinItems(string locationCode, string binName)
        {
            var response = await _binServiceClient.Value.GetStockInformation(locationCode, binName);
            return response ?? Enumerable.Empty<BinItemQuantityResultDto>();
        }

        public async Task<IEnumerable<BinItemQuantityAndPriceResultDto>> GetBinItemsWithPrices(string binName)
        {
            var response = await _binServiceClient.Value.GetBinItemsWithPrices(_appSettings.LocationCode, binName);
            return response ?? Enumerable.Empty<BinItemQuantityAndPriceResultDto>();
        }

        public async Task<BinDto> GetBinByName(string binName, bool checkAllLocations = false)
        {
            // The setting is read only when checkAllLocations is false; when it is true, the cache
            // is always called with usePpsBins false.
            var usePpsBins = !checkAllLocations && await _velnovioSettingsService.Value.GetValueAsBool(VelnovioDbSettingsEnum.MobilePutToStockLookupBinsPps);
            return await _binsCache.Get(binName, usePpsBins);
        }

        public async Task<bool> BinExists(string binName)
        {
            // Uses GetBinByName with its default, so the existence check follows the PPS setting.
            return await GetBinByName(binName) != null;
        }

        public async Task<BinDto> GetBinInfoForItem(int itemId, string binName)
        {
            var response = await _binServiceClient.Value.GetBinsContainingItem(itemId, _appSettings.LocationCode);
            // Names are matched ignoring case, and null entries or names are skipped. Returns null
            // when the reply is null or no bin matches.
            return response?.FirstOrDefault(x => x?.Name != null && x.Name.Equals(binName, StringComparison.OrdinalIgnoreCase));
        }

        public Task<BinDto> GetBinById(int id)
        {
            return _binServiceClient.Value.GetBin(id);
        }

        public async Task<IEnumerable<BinModel>> GetBinsContainingItem(int itemId, bool? getOnlyAvailable = null, string forLocation = null)
        {
            // Unlike most lookups here, the location comes from forLocation, which defaults to
            // null, not from app settings.
            var dto = await _binServiceClient.Value.GetBinsContainingItem(itemId, forLocation, getOnlyAvailable);
            // The mapper is resolved from the service locator on each call, and a null mapping
            // result becomes an empty sequence.
            return ServiceLocator.Instance.Resolve<IMapper>().Map<IEnumerable<BinModel>>(dto) ?? Enumerable.Empty<BinModel>();
        }

        public async Task<IEnumerable<BinItemQuantityResultDto>> GetItemsInBin(string binName)
        {
            // Unlike GetBinItems, an empty name is rejected up front and a null reply is returned
            // as is.
            binName.ThrowIfNullOrEmpty(nameof(binName));
            return await _binServiceClient.Value.GetStockInformation(_appSettings.LocationCode, binName);
        }

        public async Task<IEnumerable<BinItemQuantityResultDto>> GetBinItemData(string binName, int itemId)
        {
            binName.ThrowIfNullOrEmpty(nameof(binName));
            // The flag is the inverse of the PPS setting: when the setting is off, null is sent
            // instead of the device's location code.
            var retrieveBinsFromAllLocations = !await _velnovioSettingsService.Value.GetValueAsBool(VelnovioDbSettingsEnum.MobilePutToStockLookupBinsPps);
            return await _binServiceClient.Value.GetStockInformation(retrieveBinsFromAllLocations ? null : _appSettings.LocationCode, binName, itemId);
        }

        public async Task LoadAllBins(bool clearBinCache = false)
        {
            var usePpsBins = await _velnovioSettingsService.Value.GetValueAsBool(VelnovioDbSettingsEnum.MobilePutToStockLookupBinsPps);
            // clearBinCache is passed to the cache together with the PPS flag; the cache's result
            // is not used here.
            await _binsCache.GetAll(usePpsBins, clearBinCache);
        }

        private Func<BinDto, BinModel> MapToViewModel(bool hasItems)
        {
            // Returns a closure so that Select can map each DTO with a fixed HasItems flag; the
            // mapper is resolved for each item.
            return (BinDto dto) =>
            {
                var retval = ServiceLocator.Instance.Resolve<IMapper>().Map<BinModel>(dto);
                retval.HasItems = hasItems;
                return retval;
            };
        }

        public async Task<bool> ChangePicklistItemBin(PicklistChangeItemBinsDto dto)
        {
            return await _binServiceClient.Value.ChangePicklistItemBin(dto);
        }

        public async Task<IEnumerable<BinDto>> GetTransportBins(int picklistId)
        {
            return await _binServiceClient.Value.GetTransportBins(picklistId);
        }

        public async Task<TransportBinValidationDto> ValidateTransportBin(string binName, string mobileLocation = null)
        {
            return await _binServiceClient.Value.ValidateTransportBin(binName, mobileLocation);
        }

        public async Task<TransportBinDto> ConnectStockDocuments(TransportBinDocumentMatchDto dto)
        {
            return await _binServiceClient.Value.ConnectStockDocuments(dto);
        }

        public async Task MovePicklistItemsToTransportBin(PicklistItemToTransportBinPickDto dto)
        {
            await _binServiceClient.Value.MovePicklistItemsToTransportBin(dto);
        }

        public async Task<TransportBinDocumentMatchDto> CheckTransportBinIsValid(string transportBin)
        {
            return await _binServiceClient.Value.CheckTransportBinIsValid(transportBin);
        }

        public async Task<TransportBinDocumentMatchDto> CheckTransportBinOnPicklistIsValid(string transportBin, int picklistId)
        {
            return await _binServiceClient.Value.CheckTransportBinOnPicklistIsValid(transportBin, picklistId);
        }

        public async Task ReleaseTransportBin(string binName)
        {
            await _binServiceClient.Value.ReleaseTransportBin(binName);
        }

        public async Task<IEnumerable<TransportBinDocumentMatchDto>> GetTransportBinsAttachedToDocumentType(BinDocumentTypeEnum documentType)
        {
            return await _binServiceClient.Value.GetTransportBinsAttachedToDocumentType(documentType);
        }
    }
}
