/*
 * Holds one code table type name and has no Prefix of its own.
 */
namespace velnovio.Infrastructure.Common.Standard.Constants
{
    public partial class VelnovioApiConstants
    {
        public static class CodeTableTypes
        {
            public const string ItemQualityClassification = "itemqualityclassification";
        }
    }
}
