/*
 * Holds the package route base, named Package instead of Prefix, plus a segment for finding
 * fitting package types.
 */
namespace velnovio.Infrastructure.Common.Standard.Constants
{
    public partial class VelnovioApiConstants
    {
        public static class Shipping
        {
            public const string Package = "api/v0.2/shipping/packages";
            public const string FindFittingPackageTypes = "findFittingPackageTypes";
        }
    }
}
