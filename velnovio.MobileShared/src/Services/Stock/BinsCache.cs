/*
 * Caches bin lists fetched from the bin service client, one entry per key. The key is the
 * configured location code when a caller asks for location-scoped bins, or a fixed key covering
 * all locations otherwise. GetAll picks the key, can expire it first, and fetches through the
 * cache. Get filters that list by name and breaks ties using the configured location. ExpireAll
 * clears every entry, so the next GetAll for any key goes back through the service client.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using velnovio.Infrastructure.Common.Standard.Caching;
using velnovio.Infrastructure.Common.Standard.Dtos.Bins;
using velnovio.MobileShared.Interfaces;
using velnovio.MobileShared.ServiceClient.Interfaces;

namespace velnovio.MobileShared.Services.Stock
{
    public class BinsCache : IBinsCache
    {
        /// <summary>
        /// Key used when bins are not scoped to a location; the fetch stored under it passes a null
        /// location to the service client.
        /// </summary>
        private const string _cacheKeyForAllLocations = "AllLocations";

        private readonly TaskCache<IEnumerable<BinDto>> _cache;
        private readonly IBinServiceClient _binsServiceClient;
        private readonly IAppSettings _appSettings;

        public BinsCache(IBinServiceClient binsServiceClient, IAppSettings appSettings)
        {
            _binsServiceClient = binsServiceClient;
            _appSettings = appSettings;
            // Each instance creates its own cache, so cached lists are shared only among callers
            // of the same instance.
            _cache = new TaskCache<IEnumerable<BinDto>>();
        }

        /// <summary>
        /// Get the first result from all bins matching the bin name
        /// </summary>
        public async Task<BinDto> Get(string binName, bool useLocation)
        {
            BinDto binInDefaultLocation = null;
            var bins = await GetAll(useLocation);
            // Matching is ordinal and ignores case, so "bin1" matches "BIN1". The query is
            // deferred and is enumerated again by Count and by FirstOrDefault. A null bin list
            // leaves result null, which makes the Count check below false and the method return
            // null.
            var result = bins?.Where(b => b.Name.Equals(binName, StringComparison.OrdinalIgnoreCase));

            // Example: matches in locations A and B with configured location B return B's bin. If
            // no match is in the configured location, the first match is returned. A single match
            // skips the location check.
            if (result?.Count() > 1)
            {
                // Multiple results - return the one matching the default location, if it exists
                binInDefaultLocation = result.FirstOrDefault(x => x.LocationCode == _appSettings.LocationCode);
            }

            return binInDefaultLocation ?? result?.FirstOrDefault();
        }

        /// <summary>
        /// Retrieve the full bins list
        /// </summary>
        public async Task<IEnumerable<BinDto>> GetAll(bool useLocation, bool clearBinCache = false)
        {
            // The key expired here is the one read below, so this call fetches a fresh list
            // instead of returning the cached one.
            if (clearBinCache)
            {
                await _cache.Expire(useLocation ? _appSettings.LocationCode : _cacheKeyForAllLocations);
            }
            return await _cache.GetOrSetAsync(useLocation ? _appSettings.LocationCode : _cacheKeyForAllLocations,
                () => _binsServiceClient.GetBins(useLocation ? _appSettings.LocationCode : null));
        }

        /// <summary>
        /// Immediately expire all items in the cache
        /// </summary>
        public void ExpireAll()
        {
            _cache.ExpireAll();

        }
    }
}
