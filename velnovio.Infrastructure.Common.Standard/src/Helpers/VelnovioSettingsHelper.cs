/*
 * Turns a setting's stored text into a typed value, and whitespace-only text gives the default.
 */
using System;
using System.Globalization;

namespace velnovio.Infrastructure.Common.Standard.Helpers
{
    public static class VelnovioSettingsHelper
    {
        /// <summary>
        /// Converts a setting's text to T (enums by name or number); no value gives the default.
        /// </summary>
        public static T GetValue<T>(string settingValue, T defaultValue = default, IFormatProvider formatProvider = null)
        {
            if (string.IsNullOrWhiteSpace(settingValue))
            {
                return defaultValue;
            }

            // int? and int convert alike, through the underlying type.
            var type = Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);
            if (type == typeof(bool))
            {
                return (T)(object)BoolHelper.ParseVelnovioBool(settingValue);
            }

            if (type.IsEnum)
            {
                // Case is ignored, and a numeric string parses even when no member has that value.
                // An unknown name throws.
                return (T)Enum.Parse(type, settingValue.Trim(), true);
            }

            // Parsing is invariant by default, so "1.5" gives 1.5 on any device culture. Text that
            // cannot be converted throws.
            return (T)Convert.ChangeType(settingValue.Trim(), type, formatProvider ?? CultureInfo.InvariantCulture);
        }
    }
}
