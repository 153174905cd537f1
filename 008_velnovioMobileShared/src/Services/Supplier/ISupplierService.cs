using System.Collections.Generic;
using System.Threading.Tasks;
using velnovio.Infrastructure.Common.Standard.Caching;
using velnovio.Infrastructure.Common.Standard.Dtos.Supplier;
using velnovio.MobileShared.ServiceClient.Interfaces;

namespace velnovio.MobileShared.Services.Supplier
{
    public interface ISupplierService
    {
        Task<IEnumerable<SupplierDto>> GetSuppliersCached();
    }
}
