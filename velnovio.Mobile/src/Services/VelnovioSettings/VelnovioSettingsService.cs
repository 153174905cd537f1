/*
 * Caches database settings for the app. The first value request loads every setting in the preload
 * list through the client, and later requests read from that cached list. Values are matched by
 * enum name, ignoring case, and can be returned as strings, booleans or typed values through
 * helper parsers.
 */
using velnovio.Infrastructure.Common.Standard.Dtos;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using velnovio.Infrastructure.Common.Standard.Enums;
using velnovio.MobileShared.ServiceClient.Interfaces;
using velnovio.MobileShared.Services.VelnovioSettings;
using System;
using velnovio.Infrastructure.Common.Standard.Helpers;

namespace velnovio.Mobile.Services.VelnovioSettings;

public class VelnovioSettingsService : IVelnovioSettingsService
{
    private readonly IVelnovioDbSettingServiceClient _velnovioDbSettingServiceClient;
    private readonly Lazy<Task<List<VelnovioDbSettingDto>>> _velnovioSettings;
    private readonly IEnumerable<VelnovioDbSettingsEnum> _settingsToLoad;

    public VelnovioSettingsService(IVelnovioDbSettingServiceClient velnovioDbSettingServiceClient, IEnumerable<VelnovioDbSettingsEnum> settingsToLoad)
    {
        _velnovioDbSettingServiceClient = velnovioDbSettingServiceClient;
        _settingsToLoad = settingsToLoad;
        // Because the Lazy wraps a Task, concurrent first callers share one load. A faulted load
        // stays cached, so later calls rethrow the same error.
        _velnovioSettings = new Lazy<Task<List<VelnovioDbSettingDto>>>(Load);
    }

    private async Task<List<VelnovioDbSettingDto>> Load()
    {
        return (await _velnovioDbSettingServiceClient.GetSettings(_settingsToLoad)).ToList();
    }

    public async Task<string> GetValue(VelnovioDbSettingsEnum setting)
    {
        var settings = await _velnovioSettings.Value;
        // SingleOrDefault throws if two loaded settings share a name under case-insensitive
        // comparison.
        var setValue = settings.SingleOrDefault(x => string.Equals(x.SettingName, setting.ToString(), StringComparison.OrdinalIgnoreCase));

        // A missing setting that is in the preload list yields null. A setting outside the list
        // throws, so every setting must be listed up front.
        if (setValue is null && !_settingsToLoad.Contains(setting))
            throw new Exception($"Setting {setting} is not defined in list of settings to preload.");

        return setValue?.SettingValue;
    }

    public async Task<bool> GetValueAsBool(VelnovioDbSettingsEnum setting)
    {
        return BoolHelper.ParseVelnovioBool(await GetValue(setting));
    }

    public async Task<T> GetValue<T>(VelnovioDbSettingsEnum setting, T defaultValue = default, IFormatProvider formatProvider = null)
    {
        var settingValue = await GetValue(setting);
        return VelnovioSettingsHelper.GetValue(settingValue, defaultValue, formatProvider);
    }
}
