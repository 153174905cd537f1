/*
 * Asks the clients API whether a newer app version exists, sending a fixed client name and the
 * installed version. It then adjusts the response locally. The current version is the one the
 * server reports, or the installed one when the server omits it. If that version is higher than
 * the latest, the result is marked for downgrade.
 */
using System;
using System.Threading.Tasks;
using velnovio.Infrastructure.Common.Standard.Api;
using velnovio.Infrastructure.Common.Standard.Dtos;
using velnovio.Infrastructure.Common.Standard.Dtos.Messaging;
using velnovio.Infrastructure.Common.Standard.Enums;
using velnovio.Infrastructure.Common.Standard.Interfaces.Factories;
using velnovio.Infrastructure.Common.Standard.ServiceClients.Base;
using velnovio.MobileShared.Providers.Interfaces;
using velnovio.MobileShared.ServiceClient.Interfaces;

namespace velnovio.Mobile.ServiceClient
{
    public class ClientsServiceClient : AuthenticatedServiceClientBase, IClientsServiceClient
    {
        private readonly IApplicationProvider _applicationProvider;

        public ClientsServiceClient(IVelnovioHttpClientFactory httpClientFactory, IApplicationProvider applicationProvider)
            : base(httpClientFactory, "api/v0.2/clients", ApiVersionEnum.V2)
        {
            _applicationProvider = applicationProvider;
        }

        public async Task<ClientVersionInfoDto> GetLatestVersion()
        {
            // Installed version, read from the application service on each call.
            var currentAppVersion = _applicationProvider.GetApplicationService()
                .GetApplicationVersion();

            var urlBuilder = new UrlBuilder()
                .Action("checkforlatest")
                .WithParam("clientName", "velnovio.Mobile")
                .WithParam("currentVersion", currentAppVersion);
            // A null result is returned as is, with no version checks.
            var result = await HttpClient.GetAsync<ClientVersionInfoDto>(urlBuilder, false);

            if (result != null)
            {
                // System.Version compares each component as a number. Current 2.10.0 against
                // latest 2.9.0 therefore sets ShouldDowngrade, and equal versions leave the flag
                // as received. A string Version cannot parse makes the constructor throw out of
                // this method.
                var currentVersion = new Version(result.CurrentVersion ?? currentAppVersion);
                var latestVersion = new Version(result.LatestVersion);
                if (currentVersion > latestVersion)
                {
                    result.ShouldDowngrade = true;
                }
                //Update the current version if it is missing (older API)
                result.CurrentVersion = result.CurrentVersion ?? currentAppVersion;
            }

            return result;
        }
    }
}
