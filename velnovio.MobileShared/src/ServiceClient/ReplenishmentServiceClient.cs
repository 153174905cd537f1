/*
 * Calls the replenishment endpoints of the version 2 API. Each method builds a route relative to
 * the base path set in the constructor and sends it, with any request body, through the HttpClient
 * inherited from AuthenticatedServiceClientBase. The class keeps no state of its own between
 * calls. Reads fetch documents, lines, details and the pick overview, either by replenishment id
 * or by transport bin. Writes create documents, record pick and put operations, mark or release
 * transport bins, and update or delete documents.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using velnovio.Infrastructure.Common.Standard.Api;
using velnovio.Infrastructure.Common.Standard.Dtos.Replenishments;
using velnovio.Infrastructure.Common.Standard.Dtos.Replenishments.Get;
using velnovio.Infrastructure.Common.Standard.Dtos.Replenishments.Put.ReleaseTransportBin;
using velnovio.Infrastructure.Common.Standard.Dtos.Replenishments.OverView;
using velnovio.Infrastructure.Common.Standard.Dtos.Replenishments.Search;
using velnovio.Infrastructure.Common.Standard.Dtos.Replenishments.Update;
using velnovio.Infrastructure.Common.Standard.Dtos.Replenishments.Update.LinePut;
using velnovio.Infrastructure.Common.Standard.Dtos.Replenishments.SearchLines;
using velnovio.Infrastructure.Common.Standard.Enums;
using velnovio.Infrastructure.Common.Standard.Interfaces.Factories;
using velnovio.Infrastructure.Common.Standard.ServiceClients.Base;
using velnovio.MobileShared.ServiceClient.Interfaces;



namespace velnovio.MobileShared.ServiceClient
{
    public class ReplenishmentServiceClient : AuthenticatedServiceClientBase, IReplenishmentServiceClient
    {
        /// <summary>
        /// All routes below are relative to this base path, and the V2 version enum is passed to
        /// the base class along with it.
        /// </summary>
        public ReplenishmentServiceClient(IVelnovioHttpClientFactory httpClientFactory) : base(httpClientFactory, "api/v0.2/replenishments", ApiVersionEnum.V2)
        {
        }

        /// <summary>
        /// The search DTO's populated properties become query parameters on the search action.
        /// </summary>
        public async Task<List<ReplenishmentDocumentDto>> GetReplenishmentsList(ReplenishmentDocumentsSearchParamsDto dto)
        {
            var urlBuilder = new UrlBuilder()
                .Action("search")
                .WithPopulatedProperties(dto);

            return await HttpClient.GetAsync<List<ReplenishmentDocumentDto>>(urlBuilder, false);
        }


        public async Task<IList<ReplenishmentCreateResponseDto>> Create(ReplenishmentDocumentCreateParamsDto parameters)
        {
            var urlBuilder = new UrlBuilder().WithPopulatedProperties(parameters);
            return await HttpClient.PostAsync<ReplenishmentDocumentCreateParamsDto, IList<ReplenishmentCreateResponseDto>>(urlBuilder, parameters, true);
        }

        /// <summary>
        /// For id 42 the route is 42/details under the base path. The transport-bin variant below
        /// differs only by its transportbin prefix.
        /// </summary>
        public async Task<IList<ReplenishmentItemDetailsDto>> GetReplenishmentDetailsByReplenishmentId(int id)
        {
            var urlBuilder = new UrlBuilder()
                .Action($"{id}/details");

            return await HttpClient.GetAsync<IList<ReplenishmentItemDetailsDto>>(urlBuilder, true);
        }

        public async Task<IList<ReplenishmentItemDetailsDto>> GetReplenishmentDetailsByTransportBin(int id)
        {
            var urlBuilder = new UrlBuilder()
                .Action($"transportbin/{id}/details");

            return await HttpClient.GetAsync<IList<ReplenishmentItemDetailsDto>>(urlBuilder, true);
        }



        public async Task<ReplenishmnetItemOverviewDto> GetReplenishmentPickOverview(int replenishmentId)
        {
            var urlBuilder = new UrlBuilder()
                .Action($"{replenishmentId}/overview");

            return await HttpClient.GetAsync<ReplenishmnetItemOverviewDto>(urlBuilder, true);

        }

        /// <summary>
        /// Both the document id and the line id are path segments, for example
        /// 42/lines/7/operation/pick.
        /// </summary>
        public async Task<ReplenishmentLinePickUpdateDto> PickReplenihmentLine(int replenishmentId, int replenishmentLineId, ReplenishmentLinePickUpdateParams replenishmentLineUpdateDto)
        {
            var urlBuilder = new UrlBuilder()
                .Action($"{replenishmentId}/lines/{replenishmentLineId}/operation/pick");

            return await HttpClient.PutAsync<ReplenishmentLinePickUpdateParams, ReplenishmentLinePickUpdateDto>(urlBuilder, replenishmentLineUpdateDto, true);
        }

        /// <summary>
        /// WithId puts the document id in the path, and the whole update DTO is sent as the body.
        /// </summary>
        public async Task<ReplenishmentDocumentUpdateResponseDto> UpdateReplenishmentDocument(int replenishmentId, ReplenishmentDocumentUpdateParamsDto updateParamsDto)
        {
            var urlBuilder = new UrlBuilder().WithId(replenishmentId);

            return await HttpClient.PutAsync<ReplenishmentDocumentUpdateParamsDto, ReplenishmentDocumentUpdateResponseDto>(urlBuilder, updateParamsDto, true);
        }

        /// <summary>
        /// Returns the HTTP task without awaiting it, so no async state machine is created and any
        /// failure surfaces when the caller awaits.
        /// </summary>
        public Task<IList<SearchLinesDetailedDto>> GetReplenishmentLines(int replenishmentId)
        {
            var urlBuilder = new UrlBuilder().WithId(replenishmentId).Action("lines");

            return HttpClient.GetAsync<IList<SearchLinesDetailedDto>>(urlBuilder, true);
        }

        /// <summary>
        /// This also returns the task directly. The document to delete is identified only by the id
        /// in the path.
        /// </summary>
        public Task DeleteReplenishment(int replenishmentId)
        {
            var urlBuilder = new UrlBuilder().WithId(replenishmentId);

            return HttpClient.DeleteAsync(urlBuilder, false);
        }

        /// <summary>
        /// Looks up by the bin's name rather than its numeric id, and the name goes into the path
        /// as given.
        /// </summary>
        public async Task<ReplenishmentIdByTransportBinDto> GetReplenishmentIdByTransportBinName(string transportBinName)
        {
            var urlBuilder = new UrlBuilder().Action($"transportbin/{transportBinName}");

            return await HttpClient.GetAsync<ReplenishmentIdByTransportBinDto>(urlBuilder, true);
        }


        /// <summary>
        /// Unlike the pick call, this route carries no line id, only the document id.
        /// </summary>
        public async Task<ReplenishmentLinePutUpdateDto> PutReplenishmentLine(int replenishmentId, ReplenishmentLinePutUpdateParams replenishmentLineUpdate)
        {
            var urlBuilder = new UrlBuilder().Action($"{replenishmentId}/lines/operation/put");

            return await HttpClient.PutAsync<ReplenishmentLinePutUpdateParams, ReplenishmentLinePutUpdateDto>(urlBuilder, replenishmentLineUpdate, true);
        }

        /// <summary>
        /// The PUT sends an empty object as its body because the route alone names the document,
        /// the bin and the full action. The response is discarded.
        /// </summary>
        public async Task TransportBinFull(int replenishmentId, int transportBinId)
        {
            var urlBuilder = new UrlBuilder().Action($"{replenishmentId}/transportbin/{transportBinId}/full");

            await HttpClient.PutAsync(urlBuilder, new { }, true);
        }

        public async Task<ReplenishmentLineUpdateQtyDto> UpdateReplenishmentLine(int replenishmentLineId)
        {
            var urlBuilder = new UrlBuilder().Action($"/line/{replenishmentLineId}");

            return await HttpClient.PutAsync<string, ReplenishmentLineUpdateQtyDto>(urlBuilder, string.Empty, true);
        }

        /// <summary>
        /// Extends the put operation route with releasetransportbin and sends the release
        /// parameters as the body.
        /// </summary>
        public async Task<ReleaseTransportBinReturnDto> ReleaseTransportBin(int replenishmentId, ReleaseTransportBinParamsDto parameters)
        {
            var urlBuilder = new UrlBuilder().Action($"{replenishmentId}/lines/operation/put/releasetransportbin");

            return await HttpClient.PutAsync<ReleaseTransportBinParamsDto, ReleaseTransportBinReturnDto>(urlBuilder, parameters, true);
        }
    }
}
