/*
 * Holds version routes under the v0.1 prefix, with one segment for executing migrations.
 */
namespace velnovio.Infrastructure.Common.Standard.Constants
{
    public partial class VelnovioApiConstants
    {
        public static class Versions
        {
            public const string Prefix = "api/v0.1/Version";
            public const string MigrationsExecute = "MigrationsExecute";
        }
    }
}
