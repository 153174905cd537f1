/*
 * Gives only api/v0.2/export, the base that the accounting and report export prefixes also start
 * with.
 */
namespace velnovio.Infrastructure.Common.Standard.Constants
{
    public partial class VelnovioApiConstants
    {
        public static class Export
        {
            public const string Prefix = "api/v0.2/export";
        }
    }
}
