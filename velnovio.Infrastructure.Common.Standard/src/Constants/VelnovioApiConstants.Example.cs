/*
 * Holds sample routes under api/v0.2/example for listing, searching, reading, creating and
 * deleting objects. Single reads use object/ while the rest use objects/.
 */
namespace velnovio.Infrastructure.Common.Standard.Constants
{
    public partial class VelnovioApiConstants
    {
        public static class Example
        {
            public const string Prefix = "api/v0.2/example";
            public const string Objects = "objects";
            public const string SearchObjects = "objects/search";
            public const string ObjectById = "object/{id:int:min(1)}";
            public const string Create = "objects/create";
            public const string Delete = "objects/delete/{id:int:min(1)}";
        }
    }
}
