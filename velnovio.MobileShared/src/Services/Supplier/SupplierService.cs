/*
 * Serves the supplier list through a task cache under one fixed key. The client's GetAll is handed
 * to the cache as the factory for that key.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using velnovio.Infrastructure.Common.Standard.Caching;
using velnovio.Infrastructure.Common.Standard.Dtos.Supplier;
using velnovio.MobileShared.ServiceClient.Interfaces;

namespace velnovio.MobileShared.Services.Supplier
{
    /// <summary>
    /// Service for manipulating suppliers
    /// </summary>
    public class SupplierService : ISupplierService
    {
        private readonly ISuppliersServiceClient _serviceClient;
        private readonly TaskCache<IEnumerable<SupplierDto>> _cache;
        private const string AllSuppliersCacheKey = "AllSuppliersCacheKey";

        /// <summary>
        /// The cache is injected rather than created here, so the registration decides whether
        /// other consumers share its entries.
        /// </summary>
        public SupplierService(ISuppliersServiceClient serviceClient, TaskCache<IEnumerable<SupplierDto>> cache)
        {
            _serviceClient = serviceClient;
            _cache = cache;
        }

        /// <summary>
        /// Retrieve all suppliers
        /// Cached with a process lifetime
        /// </summary>
        public Task<IEnumerable<SupplierDto>> GetSuppliersCached()
        {
            // Returns the cache's task directly without awaiting it. GetAll is passed as a method
            // group, so this line does not call it itself.
            return _cache.GetOrSetAsync(AllSuppliersCacheKey, _serviceClient.GetAll);
        }
    }
}
