/*
 * Declares one awaitable check that answers with a bool for a feature-flag name string.
 */
using System.Threading.Tasks;
using velnovio.Infrastructure.Common.Standard.Dtos;

namespace velnovio.MobileShared.Services.FeatureFlag
{
    public interface IFeatureFlagService
    {
        #region Public Methods and Operators
        Task<bool> IsFeatureFlagEnabled(string featureFlag);
        #endregion
    }
}
