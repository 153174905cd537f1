/*
 * Holds flag routes keyed by an unconstrained code, either as the whole segment or after enabled/.
 */
namespace velnovio.Infrastructure.Common.Standard.Constants
{
    public partial class VelnovioApiConstants
    {
        public static class FeatureFlag
        {
            public const string Prefix = "api/v0.2/featureflag";
            public const string Enabled = "enabled/{code}";
            public const string Code = "{code}";
        }
    }
}
