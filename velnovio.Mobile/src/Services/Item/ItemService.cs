/*
 * Provides item lookups and batch-management checks for the mobile app. It uses the items and bin
 * service clients, app settings for the location code, the settings service, and AutoMapper to
 * turn DTOs into models. Lookups return null when the client returns null and map the DTO
 * otherwise. The batch checks read a database setting first and look at the item's required fields
 * only when it is on. UpdateCurrentItemBinStockInformation pushes one fetched stock list onto
 * every active picklist line for the current item.
 */
using AutoMapper;
using velnovio.Infrastructure.Common.Standard.Dtos.Items;
using velnovio.Infrastructure.Common.Standard.Enums;
using velnovio.MobileShared.Interfaces;
using velnovio.MobileShared.Models.Common;
using velnovio.MobileShared.ServiceClient.Interfaces;
using velnovio.MobileShared.Services.Item;
using velnovio.MobileShared.Services.VelnovioSettings;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace velnovio.Mobile.Services.Item
{
    public class ItemService : IItemService
    {
        private readonly Lazy<IItemsServiceClient> _itemsServiceClient;
        private readonly Lazy<IAppSettings> _appSettings;
        private readonly Lazy<IBinServiceClient> _binServiceClient;
        private readonly Lazy<IVelnovioSettingsService> _velnovioSettingsService;
        private readonly IMapper _mapper;

        public ItemService(
            Lazy<IItemsServiceClient> itemsServiceClient,
            Lazy<IAppSettings> appSettings,
            Lazy<IBinServiceClient> binServiceClient,
            Lazy<IVelnovioSettingsService> velnovioSettingsService,
            IMapper mapper)
        {
            _itemsServiceClient = itemsServiceClient;
            _appSettings = appSettings;
            _binServiceClient = binServiceClient;
            _velnovioSettingsService = velnovioSettingsService;
            _mapper = mapper;
        }

        public async Task<ItemInfoModel> GetItemInfo(int id)
        {
            ItemInfoDto itemInfoResult = await _itemsServiceClient.Value.GetItemInfo(id, true);
            return itemInfoResult == null ? null : _mapper.Map<ItemInfoModel>(itemInfoResult);
        }

        public async Task<ItemInfoModel> GetItemInfo(string barcode)
        {
            // The barcode lookup is scoped to the configured location code and asks the client to
            // accept GS1 barcodes.
            ItemInfoDto itemInfoResult = await _itemsServiceClient.Value.GetItemInfo(barcode, _appSettings.Value.LocationCode, enableGs1: true);
            return itemInfoResult == null ? null : _mapper.Map<ItemInfoModel>(itemInfoResult);
        }

        public async Task<IList<ItemInfoModel>> ItemQuickSearch(string searchTerm)
        {
            IList<ItemQuickSearchResultDto> quickSearchResult = await _itemsServiceClient.Value.ItemQuickSearch(searchTerm, _appSettings.Value.LocationCode);
            return quickSearchResult == null ? null : _mapper.Map<IList<ItemInfoModel>>(quickSearchResult);
        }

        public async Task<bool> ShouldDisplayBatchManagement(ItemInfoModel itemInfo)
        {
            // True when the setting is on and batch number or best-before date is required but
            // still empty. The item fields are not read when the setting is off.
            return await IsBatchManagementEnabled() && (itemInfo.BatchNumber.IsRequiredAndEmpty || itemInfo.BestBeforeDate.IsRequiredAndEmpty);
        }

        public async Task<bool> HasBatchManagementInformation(ItemInfoModel itemInfo)
        {
            // Unlike the check above, this is true whenever either field is required, whether it
            // is filled or not.
            return await IsBatchManagementEnabled() && (itemInfo.BatchNumber.IsRequired || itemInfo.BestBeforeDate.IsRequired);
        }

        public async Task UpdateCurrentItemBinStockInformation(IPicklistModelBase picklist)
        {
            var stockInformationResult = await _binServiceClient.Value.GetStockInformation(_appSettings.Value.LocationCode, picklist.CurrentItem.Bin.Name, picklist.CurrentItem.ItemInfo.Id);
            // A null client result is stored as null on the lines rather than throwing here.
            var stockInformation = stockInformationResult?.ToList();
            foreach (PicklistItemModel item in picklist.ItemsActive)
            {
                if (item.ItemInfo.Id == picklist.CurrentItem.ItemInfo.Id)
                {
                    // Every matching line gets the same list instance, so a later change to that
                    // list is seen by all of them.
                    item.CurrentItemBinStockInformation = stockInformation;
                }
            }
        }

        public async Task<ScanInItemInfoDto> GetItemFromBarcode(string itemCode, int picklistId)
        {
            return await _itemsServiceClient.Value.GetItemFromBarcode(itemCode, picklistId);
        }

        private Task<bool> IsBatchManagementEnabled()
        {
            return _velnovioSettingsService.Value.GetValueAsBool(VelnovioDbSettingsEnum.BatchAndBestBeforeDateInPickAndPutInScreensEnabled);
        }
    }
}
