/*
 * Gives only the base path for quick search, api/v0.2/search.
 */
namespace velnovio.Infrastructure.Common.Standard.Constants
{
    public partial class VelnovioApiConstants
    {
        public static class QuickSearch
        {
            public const string Prefix = "api/v0.2/search";
        }
    }
}
