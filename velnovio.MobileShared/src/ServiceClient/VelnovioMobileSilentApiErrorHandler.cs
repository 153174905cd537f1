/*
 * Error handler that logs API failures to analytics but throws nothing itself, so calls using it
 * fail quietly. Unauthorized responses are answered with false.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using velnovio.Infrastructure.Common.Standard.ServiceClients;
using velnovio.MobileShared.Services.Analytics.Interfaces;

namespace velnovio.MobileShared.ServiceClient
{
    public class VelnovioMobileSilentApiErrorHandler : Infrastructure.Common.Standard.Interfaces.ServiceClients.IApiErrorHandler
    {
        private readonly IAnalyticsService _analyticsService;
       
        public VelnovioMobileSilentApiErrorHandler(IAnalyticsService analyticsService)
        {
            _analyticsService = analyticsService;
        }
        public Task OnError(string errorResponse)
        {
            // Unlike the shared handler, the text is neither HTML-decoded nor replaced when empty
            // before it is logged.
            var responseString = ApiErrorHandler.TryGetValidationError(errorResponse);
            _analyticsService.SendError(responseString);

            return Task.CompletedTask;
        }

        public Task<bool> OnHttpUnauthorized(HttpResponseMessage httpResponseMessage)
        {
            return Task.FromResult(false);
        }

        public Task OnException(Exception e)
        {
            // The analytics call runs on a task started with Task.Factory.StartNew, and that task
            // is returned to the caller.
            return Task.Factory.StartNew(()=> _analyticsService.SendError(e, false));
        }

        public Task OnNoInternetConnection()
        {
            return Task.CompletedTask;
        }
    }
}
