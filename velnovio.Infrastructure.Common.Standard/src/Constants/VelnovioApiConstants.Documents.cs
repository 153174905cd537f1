/*
 * Holds status and statistics segments with no Prefix. operationTypeRef in GetStatistics has no
 * type constraint.
 */
namespace velnovio.Infrastructure.Common.Standard.Constants
{
    public partial class VelnovioApiConstants
    {
        public static class Documents
        {
            public const string GetStatuses = "GetStatuses";
            public const string GetStatistics = "GetStatistics/{operationTypeRef}";
        }
    }
}
