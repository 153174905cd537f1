/*
 * Wraps the bins HTTP API. Each method builds a relative URL with UrlBuilder, adding an action
 * path, an id segment or query parameters. It sends that URL through the authenticated HttpClient
 * from the base class, which is set up with the bins route and API version 2. The methods keep no
 * state of their own, so they can be called in any order. Reads use GET, the picklist bin change
 * uses PUT, item moves and document connections use POST, and releasing a transport bin uses
 * DELETE.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using velnovio.Infrastructure.Common.Standard.Api;
using velnovio.Infrastructure.Common.Standard.Dtos.Bins;
using velnovio.Infrastructure.Common.Standard.Dtos.Core;
using velnovio.Infrastructure.Common.Standard.Dtos.ModelDto.Bins;
using velnovio.Infrastructure.Common.Standard.Dtos.Picklist;
using velnovio.Infrastructure.Common.Standard.Enums;
using velnovio.Infrastructure.Common.Standard.Extensions;
using velnovio.Infrastructure.Common.Standard.Interfaces.Factories;
using velnovio.Infrastructure.Common.Standard.ServiceClients.Base;
using velnovio.MobileShared.ServiceClient.Interfaces;

namespace velnovio.Mobile.ServiceClient
{
    /// <summary>
    /// implementation of the service client for retrieval/manipulation of bins
    /// </summary>
    public class BinServiceClient : AuthenticatedServiceClientBase, IBinServiceClient
    {
        #region constructor

        /// <summary>
        /// Every URL built below is relative to this route and is sent with this API version.
        /// </summary>
        public BinServiceClient(IVelnovioHttpClientFactory httpClientFactory) :
            base(httpClientFactory, "api/v0.2/bins", ApiVersionEnum.V2)
        {
        }

        #endregion constructor

        public Task<BinDto> GetBin(int id)
        {
            var url = new UrlBuilder()
                .WithId(id);
            return HttpClient.GetAsync<BinDto>(url);
        }
        
        public Task<BinDto> GetBinByName(string binName)
        {
            var url = new UrlBuilder()
                .Action("details")
                .WithParam("binName", binName);
            return HttpClient.GetAsync<BinDto>(url);
        }

        /// <summary>
        /// Get list of bins that are considered empty
        /// </summary>
        /// <param name="forLocation">Location to retrieve bins from</param>
        public Task<IEnumerable<BinDto>> GetEmptyBins(string forLocation)
        {
            var url = new UrlBuilder()
                .Action("empty")
                .WithParam("forLocation", forLocation);
            return HttpClient.GetAsync<IEnumerable<BinDto>>(url);
        }

        public Task<IEnumerable<BinDto>> GetBinsContainingItem(
            int itemId, string forLocation = null, bool? getOnlyAvailable = null)
        {
            // Combines the withitem action, the item id and two optional filters. Null filters are
            // still handed to WithParam, and UrlBuilder decides how they appear.
            var url = new UrlBuilder()
                .Action("withitem")
                .WithId(itemId)
                .WithParam("forLocation", forLocation)
                .WithParam("getOnlyAvailable", getOnlyAvailable);
            return HttpClient.GetAsync<IEnumerable<BinDto>>(url);
        }

        /// <summary>
        /// Retrieve bins list by optional filter
        /// </summary>
        /// <param name="forLocation">Location to retrieve bins from</param>
        public Task<IEnumerable<BinDto>> GetBins(string forLocation = null, string binName = null, bool detailed = false)
        {
            // All three filters go to WithParam even when null; detailed defaults to false.
            var url = new UrlBuilder()
                .WithParam("binName", binName)
                .WithParam("forLocation", forLocation)
                .WithParam("detailed", detailed);
            // Return locations are requested only when a location is given. For example,
            // forLocation "A" adds includeReturnLocations=true, while null or empty leaves it off.
            if (!forLocation.IsNullOrEmpty())
            {
                url.WithParam("includeReturnLocations", true);
            }
            return HttpClient.GetAsync<IEnumerable<BinDto>>(url);
        }

        public Task<IEnumerable<BinItemQuantityResultDto>> GetStockInformation(
            string forLocation = null,
            string binName = null,
            int? itemId = null,
            string batchNumber = null,
            DateTime? bestBeforeDate = null,
            string serialNumber = null)
        {
            // bestBeforeDate is sent in the "s" sortable pattern, yyyy-MM-ddTHH:mm:ss, without a
            // time zone offset. Any mix of the optional filters may be supplied.
            var url = new UrlBuilder()
                .Action("items")
                .WithParam("forLocation", forLocation)
                .WithParam("binName", binName)
                .WithParam("itemId", itemId)
                .WithParam("batchNumber", batchNumber)
                .WithParam("bestBeforeDate", bestBeforeDate?.ToString("s"))
                .WithParam("serialNumber", serialNumber);

             return HttpClient.GetAsync<IEnumerable<BinItemQuantityResultDto>>(url);
        }

        public Task<IEnumerable<BinItemQuantityAndPriceResultDto>> GetBinItemsWithPrices(string forLocation, string binName)
        {
            var url = new UrlBuilder()
                .Action("itemswithprices")
                .WithParam("forLocation", forLocation)
                .WithParam("binName", binName);
            return HttpClient.GetAsync<IEnumerable<BinItemQuantityAndPriceResultDto>>(url);
        }

        /// <summary>
        /// Get picklist items on the provided bin
        /// </summary>
        /// <param name="binId">The Id of the bin to query</param>
        /// <param name="inventoryKey">The inventory key information to apply to the query, such as batchNumber</param>
        public Task<IEnumerable<PicklistItemResultDto>> GetItemInfo(int binId, InventoryKey inventoryKey = null)
        {
            var url = new UrlBuilder()
                .WithId(binId)
                .Action("itemsonpicklist");

            // Without a key, only the bin id narrows the query.
            if (inventoryKey != null)
            {
                url.WithPopulatedProperties(inventoryKey);
            }

            return HttpClient.GetAsync<IEnumerable<PicklistItemResultDto>>(url);
        }

        public Task<bool> ChangePicklistItemBin(PicklistChangeItemBinsDto dto)
        {
            var url = new UrlBuilder()
                .Action("changebin");
            
            // Sent as a PUT with the DTO as the body; the bool comes from the HTTP helper.
            return HttpClient.PutAsync(url, dto);
        }

        #region Transport Bins

        public Task<IEnumerable<BinDto>> GetTransportBins(int picklistId)
        {
            var url = new UrlBuilder()
                .Action("transport")
                .WithParam("picklistId", picklistId);

            return HttpClient.GetAsync<IEnumerable<BinDto>>(url);
        }


        public async Task<TransportBinValidationDto> ValidateTransportBin(string binName, string mobileLocation)
        {
            // Sends the bin name and the mobile location to transport/validate and returns the
            // server's validation result.
            var urlBuilder = new UrlBuilder()
                .Action("transport/validate")
                .WithParam("binName", binName)
                .WithParam("mobileLocation", mobileLocation);

            return await HttpClient.GetAsync<TransportBinValidationDto>(urlBuilder);
        }

        public async Task MovePicklistItemsToTransportBin(PicklistItemToTransportBinPickDto dto)
        {
            
            var urlBuilder = new UrlBuilder()
                .Action("transport/movePicklistItems")
                .WithParam("dto", dto);

            // Posts the DTO as the request body; no response is read back.
            await HttpClient.PostAsync(urlBuilder, dto);
        }

        public async Task<TransportBinDto> ConnectStockDocuments(TransportBinDocumentMatchDto dto)
        {
            var urlBuilder = new UrlBuilder()
                .Action("documents/connect");

            // Posts the match DTO and deserializes the reply as a TransportBinDto, a different
            // type from the one sent.
            return await HttpClient.PostAsync<TransportBinDocumentMatchDto, TransportBinDto>(urlBuilder, dto);
        }

        public async Task<TransportBinDocumentMatchDto> CheckTransportBinIsValid(string transportBin)
        {
            var urlBuilder = new UrlBuilder()
                .Action("checktransportbinisvalid/{transportBin}")
                .WithParam("transportBin", transportBin);

            return await HttpClient.GetAsync<TransportBinDocumentMatchDto>(urlBuilder);
        }

        public async Task<TransportBinDocumentMatchDto> CheckTransportBinOnPicklistIsValid(string transportBin, int picklistId)
        {
            // Same action as CheckTransportBinIsValid with an added picklistId parameter.
            var urlBuilder = new UrlBuilder()
                .Action("checktransportbinisvalid/{transportBin}")
                .WithParam("transportBin", transportBin)
                .WithParam("picklistId", picklistId);

            return await HttpClient.GetAsync<TransportBinDocumentMatchDto>(urlBuilder);
        }

        public async Task ReleaseTransportBin(string binName)
        {
            // The bin name, not a numeric id, fills the id segment, and the DELETE result is not
            // returned.
            var urlBuilder = new UrlBuilder()
                .Action("transport")
                .WithId(binName);

            await HttpClient.DeleteAsync(urlBuilder);
        }

        public async Task<IEnumerable<TransportBinDocumentMatchDto>> GetTransportBinsAttachedToDocumentType(BinDocumentTypeEnum documentType)
        {
            // The enum value goes to WithParam, and UrlBuilder decides how it is written into the
            // URL.
            var urlBuilder = new UrlBuilder()
                .Action("attachedtodocumenttype/{documentType}")
                .WithParam("documentType", documentType);

            return await HttpClient.GetAsync<IEnumerable<TransportBinDocumentMatchDto>>(urlBuilder);
        }

        #endregion Transport Bins
    }
}
