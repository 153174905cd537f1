/*
 * Base error handler for API clients that turns each failure into a VelnovioServiceClientException
 * with a user-facing message from VelnovioMobileResource. Server error responses, exceptions
 * during a call and a missing connection each get their own message. The first two are also sent
 * to the analytics service before the throw. OnError is virtual, so subclasses can change how
 * error responses are reported.
 */
using System;
using System.Net;
using System.Threading.Tasks;
using velnovio.Infrastructure.Common.Standard.Exceptions;
using velnovio.Infrastructure.Common.Standard.ServiceClients;
using velnovio.MobileShared.Resources;
using velnovio.MobileShared.Services.Analytics.Interfaces;

namespace velnovio.MobileShared.ServiceClient
{
    public abstract class VelnovioMobileApiErrorHandlerShared : ApiErrorHandler
    {
        private readonly IAnalyticsService _analyticsService;

        /// <summary>
        /// Init a global catch error handling for Api clients
        /// </summary>
        /// <param name="analyticsService"></param>
        public VelnovioMobileApiErrorHandlerShared(IAnalyticsService analyticsService)
        {
            _analyticsService = analyticsService;
        }

        public virtual Task OnError(string errorResponse)
        {
            // The validation error taken from the response is HTML-decoded, so encoded entities in
            // it show as plain characters.
            var responseString =
                WebUtility.HtmlDecode(ApiErrorHandler.TryGetValidationError(errorResponse));

            // Empty or whitespace text falls back to the general API error message, so the user
            // never sees a blank error.
            if (string.IsNullOrWhiteSpace(responseString))
            {
                responseString = VelnovioMobileResource.General_ApiError;
            }

            // The error is logged before the throw, and because the method always throws, it never
            // returns a task.
            _analyticsService.SendError(responseString);
            throw new VelnovioServiceClientException(responseString);
        }

        public Task OnException(Exception exception)
        {
            //geen internet, of niet bereikbaar
            _analyticsService.SendError(exception, false);
            throw new VelnovioServiceClientException(VelnovioMobileResource.General_VelnovioNotReachable, exception);
        }

        public Task OnNoInternetConnection()
        {
            // A missing connection is not sent to analytics and is only reported to the caller.
            throw new VelnovioServiceClientException(VelnovioMobileResource.General_NoInternetConnection);
        }
    }
}
