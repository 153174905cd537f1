using Newtonsoft.Json.Converters;
using Newtonsoft.Json;
using velnovio.Infrastructure.Common.Standard.Core;
using velnovio.Infrastructure.Common.Standard.Enums.Core;
using velnovio.Infrastructure.Common.Standard.Resources;

namespace velnovio.Infrastructure.Common.Standard.Enums
{
    /// <summary>
    /// OnPicklist state
    /// </summary>
    [LocalizedResource(typeof(VelnovioResource))]
    [JsonConverter(typeof(StringEnumConverter))]
    public enum OnPicklistEnum
    {
        /// <summary>
        /// All Items OnPicklist
        /// </summary>
        [LocalizedDescription("OnPicklist_All", LocalizedDescriptionType.Default)]
        All = 0,

        /// <summary>
        /// No Items OnPicklist
        /// </summary>
        [LocalizedDescription("OnPicklist_None", LocalizedDescriptionType.Default)]
        None = 1,

        /// <summary>
        /// Some Items OnPicklist
        /// </summary>
        [LocalizedDescription("OnPicklist_Partially", LocalizedDescriptionType.Default)]
        Partially = 2,
    }
}
