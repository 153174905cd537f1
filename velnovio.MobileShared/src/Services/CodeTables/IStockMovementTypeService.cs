/*
 * Declares two awaitable reads keyed by one StockMovementOperationsEnum value: one returns
 * StockMovementTypeDto items and the other returns StockMovementTypeModel items. Unlike the
 * service-client call, neither takes a language id.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using velnovio.Infrastructure.Common.Standard.Dtos.StockOperations;
using velnovio.Infrastructure.Common.Standard.Enums;
using velnovio.MobileShared.Models.Common;

namespace velnovio.MobileShared.Services.CodeTables
{
    public interface IStockMovementTypeService
    {
        Task<List<StockMovementTypeDto>> GetStockMovementTypesCached(
            StockMovementOperationsEnum stockMovementOperation);
        
        Task<IList<StockMovementTypeModel>> GetModels(
            StockMovementOperationsEnum stockMovementOperation);
    }
}
