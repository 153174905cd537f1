/*
 * Holds the base path and a location id that must be an int of at least 1.
 */
namespace velnovio.Infrastructure.Common.Standard.Constants
{
    public partial class VelnovioApiConstants
    {
        public static class Locations
        {
            public const string Prefix = "api/v0.2/locations";
            public const string LocationId = "{locationId:int:min(1)}";
        }
    }
}
