/*
 * Names one archive action, order, under api/v0.2/archive.
 */
namespace velnovio.Infrastructure.Common.Standard.Constants
{
    public partial class VelnovioApiConstants
    {
        public static class Archive
        {
            public const string Prefix = "api/v0.2/archive";
            public const string Order = "order";
        }
    }
}
