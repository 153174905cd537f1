/*
 * Holds only Legacy/, a base that ends in a slash.
 */
namespace velnovio.Infrastructure.Common.Standard.Constants
{
    public partial class VelnovioApiConstants
    {
        public static class Legacy
        {
            public const string Base = "Legacy/";
        }
    }
}
