/*
 * Licensing contract around a user session: start it on login with a username, end it on logout,
 * and refresh last activity, optionally forced. It also exposes delegates for deciding on a retry
 * and for reacting when no valid license exists.
 */
namespace velnovio.MobileShared.Core.Licensing
{
    using System;
    using System.Threading.Tasks;

    /// <summary>
    /// Takes care about licensing related operations.
    /// </summary>
    public interface ILicensingService
    {
        Task<bool> HandleStartingSession(string username);

        /// <summary>
        /// Handles ending session and logout
        /// </summary>
        Task<bool> HandleEndingSession();

        /// <summary>
        /// Updates last activity of license.
        /// </summary>
        void TryUpdateLastActivity(bool force = false);

        Func<Task<bool>> ShouldRetry { get; }

        Action OnNoValidLicense { get; }
    }
}
