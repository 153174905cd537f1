/*
 * Declares a single asynchronous read of supplier DTOs, named as a cached lookup.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using velnovio.Infrastructure.Common.Standard.Dtos.Supplier;

namespace velnovio.MobileShared.Services.Supplier
{
    public interface ISupplierService
    {
        Task<IEnumerable<SupplierDto>> GetSuppliersCached();
    }
}
