/*
 * Declares awaitable return calls. They read code-table lists of reasons and quality
 * classifications, and find returns either through a ReturnSearchDto as a KendoPagedResult or by
 * one status. The others create a return, add lines to it, change its status and list image
 * strings for a return id.
 */
using velnovio.Infrastructure.Common.Standard.Dtos.Paging;
using velnovio.Infrastructure.Common.Standard.Dtos.Returns;
using velnovio.Infrastructure.Common.Standard.Enums.Return;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace velnovio.MobileShared.ServiceClient.Interfaces
{
    public interface IReturnServiceClient
    {
        #region Public Methods and Operators

        Task<IList<CodeTableValueDto>> GetReasons();

        Task<IList<CodeTableValueDto>> GetItemQualityClassifications();

        Task<KendoPagedResult<ReturnDto>> GetReturns(ReturnSearchDto returnSearchDto);

        Task<IList<ReturnDto>> GetReturns(ReturnStatusEnum status);

        Task<ReturnDto> Post(ReturnDto dto);

        Task<ReturnDto> PostLines(int returnId, IEnumerable<ReturnLineDto> dto);

        Task<bool> UpdateReturnStatus(int id,ReturnStatusEnum newStatus);

        Task<IList<string>> GetImages(int returnId);

        #endregion
    }
}
