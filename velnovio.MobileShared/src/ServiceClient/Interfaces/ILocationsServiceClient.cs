/*
 * Declares one parameterless awaitable call that returns the LocationDto records as an IList.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using velnovio.Infrastructure.Common.Standard.Dtos;

namespace velnovio.MobileShared.ServiceClient.Interfaces
{
    public interface ILocationsServiceClient
    {
        #region Public Methods and Operators
        Task<IList<LocationDto>> GetLocations();
        #endregion
    }
}
