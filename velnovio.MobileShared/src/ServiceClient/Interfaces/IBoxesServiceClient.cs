/*
 * Declares two awaitable box calls: one fetches a BoxDto by integer id, and one submits a
 * BoxPhysicallyFullDto and returns its outcome as a bool.
 */
using System.Threading.Tasks;
using velnovio.Infrastructure.Common.Standard.Dtos.Box;
using velnovio.Infrastructure.Common.Standard.Dtos.StockOperations;

namespace velnovio.MobileShared.ServiceClient.Interfaces
{
    #region using

    #endregion

    public interface IBoxesServiceClient
    {
        #region Public Methods and Operators
        Task<BoxDto> Get(int id);

        Task<bool> SetBoxPhysicallyFull(BoxPhysicallyFullDto boxPhysicallyFullDto);
        #endregion
    }
}
