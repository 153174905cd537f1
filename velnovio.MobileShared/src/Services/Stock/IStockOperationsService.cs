/*
 * Declares lookups keyed by a stock movement operation: whether the GUI should ask for an
 * operation type, plus the operation id and default type as ints.
 */
using System.Threading.Tasks;
using velnovio.Infrastructure.Common.Standard.Enums;

namespace velnovio.MobileShared.Services.Stock
{
    public interface IStockOperationsService
    {
        Task<bool> ShouldAskOperationTypeInGui(StockMovementOperationsEnum stockMovementOperation);
        Task<int> GetOperationId(StockMovementOperationsEnum stockMovementOperation);
        Task<int> GetDefaultType(StockMovementOperationsEnum stockMovementOperation);
    }
}
