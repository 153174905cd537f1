using velnovio.Infrastructure.Common.Standard.Dtos;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using velnovio.Infrastructure.Common.Standard.Enums;
using velnovio.MobileShared.ServiceClient.Interfaces;
using velnovio.MobileShared.Services.VelnovioSettings;
using System;
using velnovio.Infrastructure.Common.Standard.Helpers;

namespace velnovio.MobileShared.Services.VelnovioSettings
{
    public interface IVelnovioSettingsService
    {
        Task<string> GetValue(VelnovioDbSettingsEnum setting);
        Task<bool> GetValueAsBool(VelnovioDbSettingsEnum setting);
        Task<T> GetValue<T>(VelnovioDbSettingsEnum setting, T defaultValue = default, IFormatProvider formatProvider = null);
    }
}
