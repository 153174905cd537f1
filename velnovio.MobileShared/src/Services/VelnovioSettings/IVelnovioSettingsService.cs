/*
 * Declares reads of database settings keyed by VelnovioDbSettingsEnum, returned as raw strings, as
 * bools, or converted to a generic type.
 */
using System.Threading.Tasks;
using velnovio.Infrastructure.Common.Standard.Enums;
using System;

namespace velnovio.MobileShared.Services.VelnovioSettings
{
    public interface IVelnovioSettingsService
    {
        Task<string> GetValue(VelnovioDbSettingsEnum setting);
        Task<bool> GetValueAsBool(VelnovioDbSettingsEnum setting);
        /// <summary>
        /// When the optional arguments are omitted, defaultValue is default(T) and formatProvider
        /// is null.
        /// </summary>
        Task<T> GetValue<T>(VelnovioDbSettingsEnum setting, T defaultValue = default, IFormatProvider formatProvider = null);
    }
}
