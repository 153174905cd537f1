/*
 * Newtonsoft.Json writes these as names such as "ISO3" instead of numbers.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace velnovio.Infrastructure.Common.Standard.Enums
{
    [JsonConverter(typeof(StringEnumConverter))]
    public enum CountryCodeFormat
    {
        ISO2,
        ISO3,
        KFZ
    }
}
