/*
 * Answers whether a named feature flag is enabled. The lookup task is cached per flag name in an
 * injected task cache, and the flag service client is reached only through the cache's factory.
 */
using velnovio.Infrastructure.Common.Standard.Caching;
using velnovio.MobileShared.ServiceClient.Interfaces;
using System.Threading.Tasks;

namespace velnovio.MobileShared.Services.FeatureFlag
{
    public class FeatureFlagService : IFeatureFlagService
    {
        private readonly IFeatureFlagServiceClient _featureFlagServiceClient;
        private readonly TaskCache<bool> _featureFlagCache;

        public FeatureFlagService(
            IFeatureFlagServiceClient featureFlagServiceClient,
            TaskCache<bool> featureFlagCache)
        {
            _featureFlagServiceClient = featureFlagServiceClient;
            _featureFlagCache = featureFlagCache;
        }

        /// <summary>
        /// Cache for feature flags
        /// </summary>
        public Task<bool> IsFeatureFlagEnabled(string featureFlag)
        {
            // The flag name is the cache key, so each distinct name has its own entry, and the
            // task is returned straight from the cache.
            return _featureFlagCache.GetOrSetAsync(featureFlag, () => _featureFlagServiceClient.IsFeatureFlagEnabled(featureFlag));
        }
    }
}
