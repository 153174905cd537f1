/*
 * Talks to the item endpoints under "api/v0.2/items". The calls cover item lookup by id or
 * barcode, quick search by name, moving stock in and out, relocating one item or a whole bin,
 * inventory counts, special info and scan-in lookups by barcode within a picklist. Each method
 * builds a relative URL or fixed path and passes it, with any body, to the inherited authenticated
 * HttpClient. The GetItemInfo lookups let the caller choose error handling through handleErrors,
 * while the write calls use the HttpClient's default.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using velnovio.Infrastructure.Common.Standard.Api;
using velnovio.Infrastructure.Common.Standard.Dtos.Delivery;
using velnovio.Infrastructure.Common.Standard.Dtos.Items;
using velnovio.Infrastructure.Common.Standard.Dtos.StockOperations;
using velnovio.Infrastructure.Common.Standard.Interfaces.Factories;
using velnovio.Infrastructure.Common.Standard.ServiceClients.Base;
using velnovio.MobileShared.ServiceClient.Interfaces;

namespace velnovio.MobileShared.ServiceClient
{
    public class ItemsServiceClient : AuthenticatedServiceClientBase, IItemsServiceClient
    {
        public ItemsServiceClient(IVelnovioHttpClientFactory httpClientFactory) : base(httpClientFactory, "api/v0.2/items")
        {
        }

        public Task<ItemInfoDto> GetItemInfo(int id, bool handleErrors = true)
        {
            // This overload sends the id as an "id" query parameter on the base route rather than
            // as a path segment.
            var urlBuilder = new UrlBuilder().WithParam("id", id);
            return HttpClient.GetAsync<ItemInfoDto>(urlBuilder, handleErrors);
        }

        public Task<ItemInfoDto> GetItemInfo(string barcode, string locationCode, int? supplierId = null,
            bool handleErrors = true, bool enableGs1 = false)
        {
            // The location code is sent under the key "locationId", not "locationCode".
            var urlBuilder = new UrlBuilder().Action("mobile").WithParam("barcode", barcode).WithParam("locationId", locationCode);
            // The supplier filter is added only when a value is given, so a null supplierId leaves
            // the parameter out.
            if (supplierId.HasValue)
            {
                urlBuilder.WithParam("supplierId", supplierId);
            }

            // GS1 codes are read for their article number, batch and best-before date only when asked.
            if (enableGs1)
            {
                urlBuilder.WithParam("enableGs1", true);
            }

            return HttpClient.GetAsync<ItemInfoDto>(urlBuilder, handleErrors);
        }

        public Task<IList<ItemQuickSearchResultDto>> ItemQuickSearch(string term, string locationCode)
        {
            // The search term is sent as "itemName", and the matching is left to the server.
            var urlBuilder = new UrlBuilder()
                .WithParam("itemName", term)
                .WithParam("locationCode", locationCode);
            return HttpClient.GetAsync<IList<ItemQuickSearchResultDto>>(urlBuilder);
        }

        public Task<bool> PutToStock(IList<StockOperationDto> putToStockDto)
        {
            // Put and take use separate routes but the same list-of-operations body, so several
            // stock lines go in one request.
            return HttpClient.PutAsync<IList<StockOperationDto>>("puttostock", putToStockDto);
        }

        public Task<bool> TakeFromStock(IList<StockOperationDto> takeFromStockDto)
        {
            return HttpClient.PutAsync<IList<StockOperationDto>>("takefromstock", takeFromStockDto);
        }

        public Task<bool> Relocate(RelocateItemDto relocateItemDto)
        {
            return HttpClient.PutAsync<RelocateItemDto>("relocate", relocateItemDto);
        }

        public Task<bool> RelocateAll(RelocateBinDto relocateBinDto)
        {
            // "relocate/all" moves a whole bin described by RelocateBinDto, while "relocate" above
            // moves a single item.
            return HttpClient.PutAsync<RelocateBinDto>("relocate/all", relocateBinDto);
        }

        public Task<List<ItemSpecialInfoDto>> GetSpecialInfo(int id, string locationId, int qty = 0)
        {
            // qty is always added, so its default of 0 is sent too rather than left out.
            var urlBuilder = new UrlBuilder().WithId(id).Action("specialinfo")
                .WithParam("locationId", locationId)
                .WithParam("qty", qty);

            // Error handling is passed as true here, unlike most lookups in the other clients.
            return HttpClient.GetAsync<List<ItemSpecialInfoDto>>(urlBuilder, true);
        }

        public Task<bool> PutInventory(InventoryDto dto)
        {
            var urlBuilder = new UrlBuilder().Action("inventory");
            return HttpClient.PutAsync<InventoryDto>(urlBuilder, dto);
        }

        public Task<ScanInItemInfoDto> GetItemFromBarcode(string itemCode, int picklistId)
        {
            // The item code is escaped before it goes into the route, so it stays one path segment.
            UrlBuilder urlBuilder = new UrlBuilder($"{Uri.EscapeDataString(itemCode)}/itemfrombarcode/{picklistId}");
            return HttpClient.GetAsync<ScanInItemInfoDto>(urlBuilder);
        }
    }
}
