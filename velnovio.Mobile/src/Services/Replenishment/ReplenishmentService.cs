/*
 * Wraps the replenishment service client for the mobile app. List and line queries are fetched
 * from the client and mapped with AutoMapper into mobile models. Pick, put, status, release and
 * transport-bin calls pass their parameters through and return the client's DTOs as they are. The
 * client is held in a Lazy, so it is created on the first call that reads Value and then reused by
 * all methods.
 */
using AutoMapper;
using velnovio.Infrastructure.Common.Standard.Dtos.Replenishments;
using velnovio.Infrastructure.Common.Standard.Dtos.Replenishments.OverView;
using velnovio.Infrastructure.Common.Standard.Dtos.Replenishments.Put.ReleaseTransportBin;
using velnovio.Infrastructure.Common.Standard.Dtos.Replenishments.Search;
using velnovio.Infrastructure.Common.Standard.Dtos.Replenishments.SearchLines;
using velnovio.Infrastructure.Common.Standard.Dtos.Replenishments.Update;
using velnovio.Infrastructure.Common.Standard.Dtos.Replenishments.Update.LinePut;
using velnovio.Infrastructure.Common.Standard.Enums.Replenishment;
using velnovio.MobileShared.Models.Replenishment;
using velnovio.MobileShared.ServiceClient.Interfaces;
using velnovio.MobileShared.Services.Replenishment;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace velnovio.Mobile.Services.Replenishment
{
    public class ReplenishmentService : IReplenishmentService
    {
        private readonly IMapper _mapper;
        /// <summary>
        /// Protected, so derived classes use the same lazily created client instance.
        /// </summary>
        protected readonly Lazy<IReplenishmentServiceClient> _replenishmentServiceClient;

        public ReplenishmentService(IMapper mapper, Lazy<IReplenishmentServiceClient> replenishmentServiceClient)
        {
            _mapper = mapper;
            _replenishmentServiceClient = replenishmentServiceClient;
        }

        public async Task<List<ReplenishmentDocumentModel>> GetReplenishmentsList(ReplenishmentDocumentsSearchParamsDto dto)
        {
            var result = await _replenishmentServiceClient.Value.GetReplenishmentsList(dto);

            // A null result from the client is returned as null instead of being mapped. The other
            // mapping methods hand the client result to the mapper without this check.
            return result == null ? null : _mapper.Map<List<ReplenishmentDocumentModel>>(result);
        }

        public async Task<int> CreateReplenishments(ReplenishmentDocumentCreateParamsDto parameters)
        {
            var updatedRecordCount = await _replenishmentServiceClient.Value.Create(parameters);

            // Returns the Count of whatever the client's Create returns; nothing is counted here.
            // For example, a result whose Count is 4 gives 4.
            return updatedRecordCount.Count;
        }
        public async Task<List<ReplenishmentLineItemModel>> GetReplenishmentLines(int replenishmentId)
        {
            var replenishmentLines = await _replenishmentServiceClient.Value.GetReplenishmentLines(replenishmentId);

            return _mapper.Map<List<ReplenishmentLineItemModel>>(replenishmentLines);
        }

        public async Task DeleteReplenishment(int replenishmentId)
        {
            await _replenishmentServiceClient.Value.DeleteReplenishment(replenishmentId);
        }

        public async Task<List<ReplenishmentLineItemModel>> GetReplenishmentItemDetailsByReplenishmentId(int id)
        {
            var replenishmentItemDetails = await _replenishmentServiceClient.Value.GetReplenishmentDetailsByReplenishmentId(id);

            return _mapper.Map<List<ReplenishmentLineItemModel>>(replenishmentItemDetails);
        }

        public async Task<List<ReplenishmentLineItemModel>> GetReplenishmentItemDetailsByTransportBin(int id)
        {
            var replenishmentItemDetails = await _replenishmentServiceClient.Value.GetReplenishmentDetailsByTransportBin(id);

            return _mapper.Map<List<ReplenishmentLineItemModel>>(replenishmentItemDetails);
        }

        public async Task<ReplenishmnetItemOverviewDto> GetReplenishmentOverview(int replenishmmentId)
        {
            // Returns the client's overview DTO directly, with no mapping.
            return await _replenishmentServiceClient.Value.GetReplenishmentPickOverview(replenishmmentId);
        }

        public async Task<ReplenishmentLinePickUpdateDto> PickReplenishmentLine(int replenishmentId, int replenishmentLineId, int pickedQty, int transportBinId, int itemId, string batchNumber = null, DateTime? bestBeforeDate = null, bool isOverPicked = false)
        {
            // When the caller omits them, the batch number, best-before date and over-pick flag
            // are sent as null, null and false.
            var lineToPickParams = new ReplenishmentLinePickUpdateParams
            {
                PickedQty = pickedQty,
                TransportBinId = transportBinId,
                ItemId = itemId,
                BatchNumber = batchNumber,
                BestBeforeDate = bestBeforeDate,
                IsOverPicked = isOverPicked
            };

            return await _replenishmentServiceClient.Value.PickReplenihmentLine(replenishmentId, replenishmentLineId, lineToPickParams);
        }

        public async Task<ReplenishmentDocumentUpdateResponseDto> UpdateDocument(int replenishmentId, ReplenishmentStatusEnum statusEnum)
        {
            // The status enum is sent as its underlying integer, so a member whose value is 2 is
            // sent as 2.
            var request = new ReplenishmentDocumentUpdateParamsDto { ReplenishmentStatus = (int)statusEnum };
            return await _replenishmentServiceClient.Value.UpdateReplenishmentDocument(replenishmentId, request);
        }

        public async Task<ReplenishmentLinePutUpdateDto> PutReplenishmentLine(int replenishmentId, ReplenishmentLinePutUpdateParams replenishmentLineUpdate)
        {
            // This and the methods below forward their arguments to the client and return its
            // result, adding no checks or mapping.
            return await _replenishmentServiceClient.Value.PutReplenishmentLine(replenishmentId, replenishmentLineUpdate);
        }
        
        public async Task<ReplenishmentLineUpdateQtyDto> UpdateReplenishmentLine(int replenishmentLineId)
        {
            return await _replenishmentServiceClient.Value.UpdateReplenishmentLine(replenishmentLineId);
        }

        public async Task<ReleaseTransportBinReturnDto> ReleaseTransportBin(int replenishmentId, ReleaseTransportBinParamsDto parameters)
        {
            return await _replenishmentServiceClient.Value.ReleaseTransportBin(replenishmentId, parameters);
        }
        public async Task TransportBinFull(int replenishmentId, int transportBinId)
        {
            // Returns nothing; any exception from the client call reaches the caller.
            await _replenishmentServiceClient.Value.TransportBinFull(replenishmentId, transportBinId);
        }
    }
}
