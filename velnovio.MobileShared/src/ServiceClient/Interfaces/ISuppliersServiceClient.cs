/*
 * Declares two awaitable supplier reads: all suppliers, and the open orders of one supplier id at
 * a location code.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using velnovio.Infrastructure.Common.Standard.Dtos.Supplier;

namespace velnovio.MobileShared.ServiceClient.Interfaces
{
    public interface ISuppliersServiceClient
    {
        #region Public Methods and Operators

        Task<IEnumerable<SupplierDto>> GetAll();

        Task<IEnumerable<SupplierOrderDto>> GetOpenOrders(int id, string locationCode);
        #endregion
    }
}
