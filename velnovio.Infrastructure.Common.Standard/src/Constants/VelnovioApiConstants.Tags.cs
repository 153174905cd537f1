/*
 * Holds tag routes under api/v0.2/tags for types, items, orders, search and matching. tagType is
 * free text.
 */
namespace velnovio.Infrastructure.Common.Standard.Constants
{
    public partial class VelnovioApiConstants
    {
        public static class Tags
        {
            public const string Prefix = "api/v0.2/tags";
            public const string Types = "types";
            public const string Items = "items";
            public const string Order = "order";
            public const string SearchByType = "search/{tagType}";
            public const string Search = "search";
            public const string Match = "match";
            public const string TagTypes = "types/{tagType}";
            /// <summary>
            /// {id:int} has no minimum, so 0 and negative ids also match.
            /// </summary>
            public const string Id = "{id:int}";
        }
    }
}
