/*
 * Newtonsoft.Json writes these as "NotLocked" or "Locked"; NotLocked is the default.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace velnovio.Infrastructure.Common.Standard.Enums
{
    [JsonConverter(typeof(StringEnumConverter))]
    public enum Fixation
    {
        NotLocked,
        Locked
    }
}
