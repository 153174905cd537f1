/*
 * Holds only velnovioDbSetting/, a base that ends in a slash.
 */
namespace velnovio.Infrastructure.Common.Standard.Constants
{
    public partial class VelnovioApiConstants
    {
        public static class VelnovioDBSetting
        {
            public const string Base = "velnovioDbSetting/";
        }
    }
}
