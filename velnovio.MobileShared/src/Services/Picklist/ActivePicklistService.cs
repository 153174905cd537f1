/*
 * Answers questions about a bin looked up by name, using the DisableDraftPicklist setting, the bin
 * service and the bin service client. BinHasItemsOnActivePicklist reports whether any item in the
 * bin is reserved on a picklist. The two quantity methods share
 * GetItemInfosWithReservationsPrivate, which wraps each item the client returns in a
 * BinItemQuantityModel. GetQuantitiesOrNullIfMatchesMultiple then narrows that result to a single
 * model.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using velnovio.Infrastructure.Common.Standard.Dtos.Core;
using velnovio.Infrastructure.Common.Standard.Enums;
using velnovio.MobileShared.Interfaces;
using velnovio.MobileShared.Models.Common;
using velnovio.MobileShared.ServiceClient.Interfaces;
using velnovio.MobileShared.Services.VelnovioSettings;
using velnovio.MobileShared.Services.Stock;

namespace velnovio.MobileShared.Services.Picklist
{
    public class ActivePicklistService : IActivePicklistService
    {
        private readonly IVelnovioSettingsService _settingsService;
        private readonly IBinServiceClient _binServiceClient;
        private readonly IBinService _binService;
        private readonly IAppSettings _appSettings;

        public ActivePicklistService(
            IVelnovioSettingsService settingsService,
            IBinServiceClient binServiceClient,
            IBinService binService,
            IAppSettings appSettings)
        {
            _settingsService = settingsService;
            _binServiceClient = binServiceClient;
            _binService = binService;
            _appSettings = appSettings;
        }


        public async Task<bool> BinHasItemsOnActivePicklist(string binName)
        {
            // When the DisableDraftPicklist setting is true, the check is skipped before any bin
            // lookup and the bin counts as having nothing on a picklist.
            var picklistCheckDisabled = await _settingsService.GetValueAsBool(VelnovioDbSettingsEnum.DisableDraftPicklist);
            if (picklistCheckDisabled)
            {
                return false;
            }

            var bin = await _binService.GetBinByName(binName);
            // An unknown bin name, or a bin without an Id, is also treated as having nothing on a
            // picklist.
            if (bin?.Id == null)
            {
                return false;
            }

            var binItems = await _binServiceClient.GetItemInfo(bin.Id.Value);
            // Returns true as soon as one item has a positive QuantityOnPicklist; an empty item
            // list gives false.
            return binItems.Any(binItem => binItem.QuantityOnPicklist > 0);
        }

        private async Task<IEnumerable<BinItemQuantityModel>> GetItemInfosWithReservationsPrivate(string binName, InventoryKey inventoryKey)
        {
            // Unlike BinHasItemsOnActivePicklist, this setting does not stop the lookup here; it
            // is passed into each BinItemQuantityModel instead.
            var picklistCheckDisabled = await _settingsService.GetValueAsBool(VelnovioDbSettingsEnum.DisableDraftPicklist);

            var bin = await _binService.GetBinByName(binName);
            if (bin?.Id == null)
            {
                return Enumerable.Empty<BinItemQuantityModel>();
            }

            var binItems = await _binServiceClient.GetItemInfo(bin.Id.Value, inventoryKey);
            // A null result from the client becomes an empty sequence, as an unknown bin does
            // above, so callers never get null.
            return binItems?
                .Select(x => new BinItemQuantityModel(x, picklistCheckDisabled)) ?? Enumerable.Empty<BinItemQuantityModel>();
        }

        public Task<IEnumerable<BinItemQuantityModel>> GetQuantities(string binName)
        {
            // Passes a null inventory key to the client, unlike
            // GetQuantitiesOrNullIfMatchesMultiple.
            return GetItemInfosWithReservationsPrivate(binName, null);
        }
        public async Task<BinItemQuantityModel> GetQuantitiesOrNullIfMatchesMultiple(string binName, InventoryKey inventoryKey)
        {
            var items = await GetItemInfosWithReservationsPrivate(binName, inventoryKey);
            // There are three outcomes: two or more matching items give null, so the caller must
            // not use this bin-item; exactly one item is returned as is; no items yield the model
            // from ItemNotInBinFactory for the requested key.
            if (items.Count() > 1)
            {
                //Do not use this bin-item
                return null;
            }

            return items.SingleOrDefault() ?? BinItemQuantityModel.ItemNotInBinFactory(inventoryKey);
        }
    }
}
