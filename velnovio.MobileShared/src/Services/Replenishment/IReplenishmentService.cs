/*
 * Declares the replenishment workflow: searching and creating documents, reading lines, item
 * details and an overview, recording picks and puts per line, changing document status, and
 * releasing transport bins or marking them full. Every member returns a Task, so callers await
 * each step, and the interface itself fixes no call order.
 */
using velnovio.Infrastructure.Common.Standard.Dtos.Replenishments;
using velnovio.Infrastructure.Common.Standard.Dtos.Replenishments.OverView;
using velnovio.Infrastructure.Common.Standard.Dtos.Replenishments.Put.ReleaseTransportBin;
using velnovio.Infrastructure.Common.Standard.Dtos.Replenishments.Search;
using velnovio.Infrastructure.Common.Standard.Dtos.Replenishments.Update;
using velnovio.Infrastructure.Common.Standard.Dtos.Replenishments.Update.LinePut;
using velnovio.Infrastructure.Common.Standard.Enums.Replenishment;
using velnovio.MobileShared.Models.Replenishment;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace velnovio.MobileShared.Services.Replenishment
{
    public interface IReplenishmentService
    {
        Task<List<ReplenishmentDocumentModel>> GetReplenishmentsList(ReplenishmentDocumentsSearchParamsDto dto);
        /// <summary>
        /// Yields a single int rather than document models.
        /// </summary>
        Task<int> CreateReplenishments(ReplenishmentDocumentCreateParamsDto parameters);
        Task<List<ReplenishmentLineItemModel>> GetReplenishmentLines(int replenishmentId);
        Task DeleteReplenishment(int replenishmentId);
        /// <summary>
        /// This method and the next both return line models, one keyed by a replenishment id and
        /// the other by a transport bin id, each passed as a plain int.
        /// </summary>
        Task<List<ReplenishmentLineItemModel>> GetReplenishmentItemDetailsByReplenishmentId(int id);
        Task<List<ReplenishmentLineItemModel>> GetReplenishmentItemDetailsByTransportBin(int id);
        Task<ReplenishmnetItemOverviewDto> GetReplenishmentOverview(int replenishmmentId);
        /// <summary>
        /// Only the first five arguments are required, and batchNumber, bestBeforeDate and
        /// isOverPicked default to null, null and false. A plain pick therefore sends no batch data
        /// and is not flagged as over-picked.
        /// </summary>
        Task<ReplenishmentLinePickUpdateDto> PickReplenishmentLine(int replenishmentId, int replenishmentLineId, int pickedQty, int transportBinId, int itemId, string batchNumber = null, DateTime? bestBeforeDate = null, bool isOverPicked = false);
        Task<ReplenishmentDocumentUpdateResponseDto> UpdateDocument(int replenishmentId, ReplenishmentStatusEnum statusEnum);
        Task<ReplenishmentLinePutUpdateDto> PutReplenishmentLine(int replenishmentId, ReplenishmentLinePutUpdateParams replenishmentLineUpdate);
        Task<ReplenishmentLineUpdateQtyDto> UpdateReplenishmentLine(int replenishmentLineId);
        Task<ReleaseTransportBinReturnDto> ReleaseTransportBin(int replenishmentId, ReleaseTransportBinParamsDto parameters);
        Task TransportBinFull(int replenishmentId, int transportBinId);
    }
}
