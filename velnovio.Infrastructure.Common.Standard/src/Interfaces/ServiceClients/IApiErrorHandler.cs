/*
 * Async callbacks for API failures: error response text, unauthorized HTTP responses, exceptions
 * and a missing internet connection.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace velnovio.Infrastructure.Common.Standard.Interfaces.ServiceClients
{
    public interface IApiErrorHandler
    {
        Task OnError(string errorResponse);
        
        /// <summary>
        /// Unlike the other callbacks this returns a bool, giving the caller a result to act on.
        /// </summary>
        Task<bool> OnHttpUnauthorized(HttpResponseMessage httpResponseMessage);

        Task OnException(Exception e);

        /// <summary>
        /// Handles a missing internet connection.
        /// </summary>
        Task OnNoInternetConnection();
}
}
