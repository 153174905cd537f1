/*
 * Async HTTP client contract addressed by resource string: typed GET, POST and PUT returning
 * either a result or a success flag, and DELETE returning a flag.
 */
using System.Threading.Tasks;

namespace velnovio.Infrastructure.Common.Standard.Interfaces.Core
{
    /// <summary>
    /// Interface for the http client implementation.
    /// </summary>
    public interface IVelnovioHttpClient
    {
        /// <summary>
        /// Every method takes handleErrors, defaulting to true, so a caller must pass false
        /// explicitly to opt out.
        /// </summary>
        Task<T> GetAsync<T>(string resource, bool handleErrors = true);
        Task<TResult> PostAsync<T, TResult>(string resource, T dto, bool handleErrors = true);
        Task<bool> PostAsync<T>(string resource, T dto, bool handleErrors = true);
        Task<TResult> PutAsync<T, TResult>(string resource, T dto, bool handleErrors = true);
        Task<bool> PutAsync<T>(string resource, T dto, bool handleErrors = true);
        Task<bool> DeleteAsync(string resource, bool handleErrors = true);
    }
}
