/*
 * Holds export and soon-to-expire segments, with no Prefix of their own.
 */
namespace velnovio.Infrastructure.Common.Standard.Constants
{
    public partial class VelnovioApiConstants
    {
        public static class Offers
        {
            public const string OffersExport = "export";
            public const string SoonToExpire = "soonToExpire";
        }
    }
}
