/*
 * Maps stock shortage operations onto HTTP calls against the stock shortage route. Create posts to
 * the route root and the per-bin create posts to the multiple action. Reads and deletes identify
 * records through query parameters. Each method awaits the HTTP helper and returns its result
 * unchanged.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using velnovio.Infrastructure.Common.Standard.Api;
using velnovio.Infrastructure.Common.Standard.Dtos.Stock;
using velnovio.Infrastructure.Common.Standard.Enums;
using velnovio.Infrastructure.Common.Standard.Interfaces.Factories;
using velnovio.Infrastructure.Common.Standard.ServiceClients.Base;
using velnovio.MobileShared.ServiceClient.Interfaces;

namespace velnovio.Mobile.ServiceClient
{
    public class StockShortageServiceClient :
        AuthenticatedServiceClientBase, IStockShortageServiceClient
    {
        public StockShortageServiceClient(IVelnovioHttpClientFactory httpClientFactory) :
            base(httpClientFactory, "api/v0.2/stockshortage", ApiVersionEnum.V2)
        {
        }

        public async Task<StockShortageDto> CreateStockShortage(StockShortageDto stockShortageDto)
        {
            // string.Empty targets the route root. The response DTO is returned, so values the
            // server sets reach the caller.
            return await HttpClient.PostAsync<StockShortageDto, StockShortageDto>(string.Empty, stockShortageDto, false);
        }

        public async Task<bool> DeleteStockShortage(int id)
        {
            // The id is sent as a query parameter rather than a path segment; the bool comes from
            // the DELETE helper.
            var urlBuilder = new UrlBuilder()
                .WithParam("id", id);

            return await HttpClient.DeleteAsync(urlBuilder);
        }

        public async Task<IEnumerable<StockShortageDto>> GetStockShortages()
        {
            // An empty builder requests every shortage from the route root.
            var urlBuilder = new UrlBuilder();

            return await HttpClient.GetAsync<IEnumerable<StockShortageDto>>(urlBuilder);
        }

        public async Task<StockShortageDto> GetStockShortage(int itemId, int binId)
        {
            // Both ids are turned into strings before they are added, and a record is looked up by
            // the item and bin pair together.
            var urlBuilder = new UrlBuilder()
                .WithParam("itemId", itemId.ToString())
                .WithParam("binId", binId.ToString());

            return await HttpClient.GetAsync<StockShortageDto>(urlBuilder);
        }

        public async Task<StockShortageBinDto> CreateStockShortageForBin(StockShortageBinDto stockShortageBinDto)
        {
            var urlBuilder = new UrlBuilder()
                .Action("multiple");

            // Posts to the multiple action and returns the server's reply in the same DTO type.
            return await HttpClient.PostAsync<StockShortageBinDto, StockShortageBinDto>(urlBuilder, stockShortageBinDto, false);
        }
    }
}
