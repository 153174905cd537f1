/*
 * Declares one awaitable query that takes a feature-flag name as a string and answers with a bool.
 */
using System.Threading.Tasks;
using velnovio.Infrastructure.Common.Standard.Exceptions;

namespace velnovio.MobileShared.ServiceClient.Interfaces
{
    public interface IFeatureFlagServiceClient
    {
        #region Public Methods and Operators
        Task<bool> IsFeatureFlagEnabled(string featureFlag);
        #endregion
    }
}
