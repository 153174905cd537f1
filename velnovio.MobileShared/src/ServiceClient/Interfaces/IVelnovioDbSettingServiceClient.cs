/*
 * Declares one awaitable call that fetches several settings at once: it takes a sequence of
 * VelnovioDbSettingsEnum names and returns VelnovioDbSettingDto values.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using velnovio.Infrastructure.Common.Standard.Dtos;
using velnovio.Infrastructure.Common.Standard.Enums;

namespace velnovio.MobileShared.ServiceClient.Interfaces
{
    public interface IVelnovioDbSettingServiceClient
    {
        #region Public Methods and Operators
        Task<IEnumerable<VelnovioDbSettingDto>> GetSettings(IEnumerable<VelnovioDbSettingsEnum> names);
        #endregion
    }
}
