using System.Linq;
using System.Threading.Tasks;
using velnovio.Infrastructure.Common.Standard.Enums;
using velnovio.Infrastructure.Common.Standard.Extensions;
using velnovio.MobileShared.Services.CodeTables;

namespace velnovio.MobileShared.Services.Stock
{
    public interface IStockOperationsService
    {
        Task<bool> ShouldAskOperationTypeInGui(StockMovementOperationsEnum stockMovementOperation);
        Task<int> GetOperationId(StockMovementOperationsEnum stockMovementOperation);
        Task<int> GetDefaultType(StockMovementOperationsEnum stockMovementOperation);
    }
}
