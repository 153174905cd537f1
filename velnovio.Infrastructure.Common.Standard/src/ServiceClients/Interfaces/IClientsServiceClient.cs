using System.Threading.Tasks;
using velnovio.Infrastructure.Common.Standard.Dtos;

namespace velnovio.Infrastructure.Common.Standard.ServiceClients.Interfaces
{
    /// <summary>
    /// The current application version is passed along with the exe client name so the latest
    /// version can be looked up for it.
    /// </summary>
    public interface IClientsServiceClient
    {
        /// <summary>
        /// Gets the latest version for a client.
        /// </summary>
        /// <param name="exeClient">The exe client.</param>
        /// <param name="currentAppVersion">The current application version.</param>
        /// <returns></returns>
        Task<ClientVersionInfoDto> GetLatestVersion(string exeClient, string currentAppVersion);
    }
}
