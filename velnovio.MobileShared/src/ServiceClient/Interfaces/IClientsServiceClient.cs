/*
 * Declares a single parameterless awaitable call that returns a ClientVersionInfoDto, so callers
 * await it and catch the documented exception for the not-found case.
 */
using velnovio.Infrastructure.Common.Standard.Dtos;
using System.Threading.Tasks;
using velnovio.Infrastructure.Common.Standard.Exceptions;

namespace velnovio.MobileShared.ServiceClient.Interfaces
{
    public interface IClientsServiceClient
    {
        /// <summary>
        /// Gets latest client version
        /// </summary>
        /// <exception cref="ClientNotFoundOnDirectusException"></exception>
        Task<ClientVersionInfoDto> GetLatestVersion();
    }
}
