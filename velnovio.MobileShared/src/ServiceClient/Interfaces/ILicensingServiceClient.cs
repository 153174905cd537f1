/*
 * Declares two awaitable license-session calls that take the same LicenseInformationDto: opening
 * returns a result DTO and closing returns a bool.
 */
using System.Threading.Tasks;
using velnovio.Infrastructure.Common.Standard.Dtos;

namespace velnovio.MobileShared.ServiceClient.Interfaces
{
    #region using

    #endregion

    public interface ILicensingServiceClient
    {
        #region Public Methods and Operators
        Task<LicenseSessionRequestResultDto> SessionRequest(
            LicenseInformationDto licenseInformation);
        
        Task<bool> SessionClose(
            LicenseInformationDto licenseInformation);
        #endregion
    }
}
