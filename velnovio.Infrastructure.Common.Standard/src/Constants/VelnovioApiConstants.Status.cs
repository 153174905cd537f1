/*
 * Holds the statuses segment plus ReturnStatuses, a full path equal to the returns prefix followed
 * by statuses.
 */
namespace velnovio.Infrastructure.Common.Standard.Constants
{
    public partial class VelnovioApiConstants
    {
        public static class Status
        {
            public const string Statuses = "statuses";
            public const string ReturnStatuses = "api/v0.2/returns/statuses";
        }
    }
}
