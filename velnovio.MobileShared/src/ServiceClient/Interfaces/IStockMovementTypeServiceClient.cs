/*
 * Declares one awaitable call that lists StockMovementTypeDto values for a
 * StockMovementOperationsEnum operation and a language id passed as an int.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using velnovio.Infrastructure.Common.Standard.Dtos.StockOperations;
using velnovio.Infrastructure.Common.Standard.Enums;

namespace velnovio.MobileShared.ServiceClient.Interfaces
{
    #region using

    #endregion

    public interface IStockMovementTypeServiceClient
    {
        #region Public Methods and Operators
        Task<List<StockMovementTypeDto>> GetTypes(StockMovementOperationsEnum operation, int languageId);
        #endregion
    }
}
