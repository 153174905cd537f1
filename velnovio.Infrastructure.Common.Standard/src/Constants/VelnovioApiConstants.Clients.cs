/*
 * Holds one segment, checkforlatest, which follows api/v0.2/clients.
 */
namespace velnovio.Infrastructure.Common.Standard.Constants
{
    public partial class VelnovioApiConstants
    {
        public static class Clients
        {
            public const string Prefix = "api/v0.2/clients";
            public const string CheckForLatest = "checkforlatest";
        }
    }
}
