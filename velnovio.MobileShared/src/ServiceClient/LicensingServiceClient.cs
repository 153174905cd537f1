/*
 * Opens and closes a mobile license session through PUT calls under "api/v0.2/licensing", both
 * sending the same LicenseInformationDto. SessionRequest returns the server's result dto, while
 * SessionClose returns only a bool.
 */
using System.Threading.Tasks;
using velnovio.Infrastructure.Common.Standard.Dtos;
using velnovio.Infrastructure.Common.Standard.Interfaces.Factories;
using velnovio.Infrastructure.Common.Standard.ServiceClients.Base;
using velnovio.MobileShared.ServiceClient.Interfaces;

namespace velnovio.MobileShared.ServiceClient
{
    public class LicensingServiceClient : AuthenticatedServiceClientBase, ILicensingServiceClient
    {
        public LicensingServiceClient(IVelnovioHttpClientFactory httpClientFactory) : base(httpClientFactory, "api/v0.2/licensing")
        {
        }

        public Task<LicenseSessionRequestResultDto> SessionRequest(LicenseInformationDto licenseInformation)
        {
            // Both licensing calls pass false in the error-handling slot.
            return HttpClient.PutAsync<LicenseInformationDto, LicenseSessionRequestResultDto>("mobile/session/request", licenseInformation, false);
        }

        public Task<bool> SessionClose(LicenseInformationDto licenseInformation)
        {
            return HttpClient.PutAsync<LicenseInformationDto>("mobile/session/close", licenseInformation, false);
        }
    }
}
