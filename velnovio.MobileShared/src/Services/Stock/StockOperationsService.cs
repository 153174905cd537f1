/*
 * Answers questions about a stock movement operation from the movement types the movement type
 * service returns for it, reading the cached list on each call. Each method looks at the first
 * type, or the first type flagged as default, so the order of that list decides the answer.
 */
using System.Linq;
using System.Threading.Tasks;
using velnovio.Infrastructure.Common.Standard.Enums;
using velnovio.Infrastructure.Common.Standard.Extensions;
using velnovio.MobileShared.Services.CodeTables;

namespace velnovio.MobileShared.Services.Stock
{
    public class StockOperationsService : IStockOperationsService
    {
        private readonly IStockMovementTypeService _movementTypeService;

        public StockOperationsService(IStockMovementTypeService movementTypeService)
        {
            _movementTypeService = movementTypeService;
        }

        public async Task<bool> ShouldAskOperationTypeInGui(StockMovementOperationsEnum stockMovementOperation)
        {
            var stockMovementTypes = await _movementTypeService.GetStockMovementTypesCached(stockMovementOperation);
            // With no types for the operation, the user is asked in the GUI.
            if (stockMovementTypes.IsNullOrEmpty())
            {
                return true;
            }
            return stockMovementTypes.First().AskInGui;
        }

        public async Task<int> GetOperationId(StockMovementOperationsEnum stockMovementOperation)
        {
            var stockMovementTypes = await _movementTypeService.GetStockMovementTypesCached(stockMovementOperation);
            // First throws on an empty list, so this needs at least one movement type for the
            // operation.
            return stockMovementTypes.First().OperationId;
        }

        public async Task<int> GetDefaultType(StockMovementOperationsEnum stockMovementOperation)
        {
            var stockMovementTypes = await _movementTypeService.GetStockMovementTypesCached(stockMovementOperation);
            var movementType = stockMovementTypes.FirstOrDefault(mt => mt.IsDefault);
            // Returns -1 when no type is flagged as default. For example, types with ids 3 and 5
            // and neither default give -1.
            return movementType?.Id ?? -1;
        }
    }
}
