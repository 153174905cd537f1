/*
 * Holds the reason segments plus ReturnReasons, a full path equal to the returns prefix followed
 * by reasons.
 */
namespace velnovio.Infrastructure.Common.Standard.Constants
{
    public partial class VelnovioApiConstants
    {
        public static class Reason
        {
            public const string Reasons = "reasons";
            public const string ReasonsById = "reasons/{id:int:min(1)}";
            public const string ReturnReasons = "api/v0.2/returns/reasons";
        }
    }
}
