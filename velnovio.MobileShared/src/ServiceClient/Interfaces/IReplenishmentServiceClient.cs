/*
 * Declares awaitable replenishment calls. They search, create and delete replenishment documents,
 * read their lines, details and pick overview, and update single lines for the pick and put steps.
 * The transport-bin calls resolve a replenishment from a bin name, release a bin and report a bin
 * full. Most calls key on the integer replenishment id, while some take a line id, a transport bin
 * id or a bin name.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using velnovio.Infrastructure.Common.Standard.Dtos.ModelDto.Bins;
using velnovio.Infrastructure.Common.Standard.Dtos.Replenishments;
using velnovio.Infrastructure.Common.Standard.Dtos.Replenishments.Get;
using velnovio.Infrastructure.Common.Standard.Dtos.Replenishments.OverView;
using velnovio.Infrastructure.Common.Standard.Dtos.Replenishments.Put;
using velnovio.Infrastructure.Common.Standard.Dtos.Replenishments.Put.ReleaseTransportBin;
using velnovio.Infrastructure.Common.Standard.Dtos.Replenishments.Search;
using velnovio.Infrastructure.Common.Standard.Dtos.Replenishments.SearchLines;
using velnovio.Infrastructure.Common.Standard.Dtos.Replenishments.Update;
using velnovio.Infrastructure.Common.Standard.Dtos.Replenishments.Update.LinePut;

namespace velnovio.MobileShared.ServiceClient.Interfaces
{
    public interface IReplenishmentServiceClient
    {
        Task<List<ReplenishmentDocumentDto>> GetReplenishmentsList(ReplenishmentDocumentsSearchParamsDto dto);
        /// <summary>
        /// Create returns a list of response DTOs, so one create request can give back several
        /// results.
        /// </summary>
        Task<IList<ReplenishmentCreateResponseDto>>  Create(ReplenishmentDocumentCreateParamsDto parameters);
        Task<IList<SearchLinesDetailedDto>> GetReplenishmentLines(int  replenishmentId);
        /// <summary>
        /// DeleteReplenishment and TransportBinFull return a plain Task, so callers get no result
        /// value, only completion or an exception.
        /// </summary>
        Task DeleteReplenishment(int replenishmentId);
        #region
        Task<IList<ReplenishmentItemDetailsDto>> GetReplenishmentDetailsByReplenishmentId(int id);
        Task<IList<ReplenishmentItemDetailsDto>> GetReplenishmentDetailsByTransportBin(int id);
        Task<ReplenishmnetItemOverviewDto> GetReplenishmentPickOverview(int replenishmentId);
        Task<ReplenishmentLinePickUpdateDto> PickReplenihmentLine(int replenishmentId, int replenishmentLineId, ReplenishmentLinePickUpdateParams replenishmentLineUpdateDto);
        Task<ReplenishmentDocumentUpdateResponseDto> UpdateReplenishmentDocument(int replenishmentId, ReplenishmentDocumentUpdateParamsDto updateParamsDto);
        Task<ReplenishmentIdByTransportBinDto> GetReplenishmentIdByTransportBinName(string transportBinName);
        Task<ReplenishmentLinePutUpdateDto> PutReplenishmentLine(int replenishmentId, ReplenishmentLinePutUpdateParams replenishmentLineUpdate);
        /// <summary>
        /// UpdateReplenishmentLine takes only the line id and no update parameters, unlike
        /// PickReplenihmentLine and PutReplenishmentLine.
        /// </summary>
        Task<ReplenishmentLineUpdateQtyDto> UpdateReplenishmentLine(int replenishmentLineId);
        Task<ReleaseTransportBinReturnDto> ReleaseTransportBin(int replenishmentId, ReleaseTransportBinParamsDto parameters);
        Task TransportBinFull(int replenishmentId, int transportBinId);
        #endregion
    }
}
