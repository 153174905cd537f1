/*
 * Covers two item-stock calls under "api/v0.2/itemstock": checking a serial number with the server
 * and fetching recent scan-in history.
 */
using velnovio.Infrastructure.Common.Standard.Api;
using velnovio.Infrastructure.Common.Standard.Dtos.ScanIn;
using velnovio.Infrastructure.Common.Standard.Dtos.StockOperations;
using velnovio.Infrastructure.Common.Standard.Interfaces.Factories;
using velnovio.Infrastructure.Common.Standard.ServiceClients.Base;
using velnovio.MobileShared.ServiceClient.Interfaces;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace velnovio.MobileShared.ServiceClient
{
    public class ItemStockServiceClient : AuthenticatedServiceClientBase, IItemStockServiceClient
    {
        public ItemStockServiceClient(IVelnovioHttpClientFactory httpClientFactory) : base(httpClientFactory, "api/v0.2/itemstock")
        {

        }

        public async Task<bool> IsSerialNumberValidAsync(string serialNumber)
        {
            // The serial number is wrapped in a dto and POSTed rather than put in the URL, so it
            // needs no escaping.
            ValidateSerialDto validateSerialDto = new ValidateSerialDto { SerialNumber = serialNumber };
            UrlBuilder urlBuilder = new UrlBuilder().Action("serial/valid");
            return await HttpClient.PostAsync<ValidateSerialDto, bool>(urlBuilder, validateSerialDto);
        }

        public async Task<List<ScanInHistoryDto>> GetScanInHistory()
        {
            // The history size is fixed at 10 entries, and callers cannot ask for more.
            UrlBuilder urlBuilder = new UrlBuilder().Action("history").WithParam("resultItemCount", 10);
            return await HttpClient.GetAsync<List<ScanInHistoryDto>>(urlBuilder);
        }
    }
}
