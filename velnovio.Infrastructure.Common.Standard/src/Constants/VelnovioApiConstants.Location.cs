/*
 * Holds the Location/ base plus a code lookup; joined, they read Location/code/{locationCode}.
 */
namespace velnovio.Infrastructure.Common.Standard.Constants
{
    public partial class VelnovioApiConstants
    {
        public static class Location
        {
            public const string Code = "code/{locationCode}";
            public const string Base = "Location/";
        }
    }
}
