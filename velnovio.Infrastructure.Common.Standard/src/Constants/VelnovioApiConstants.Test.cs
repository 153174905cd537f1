/*
 * Holds only Test/, a base that ends in a slash.
 */
namespace velnovio.Infrastructure.Common.Standard.Constants
{
    public partial class VelnovioApiConstants
    {
        public static class Test
        {
            public const string Base = "Test/";
        }
    }
}
