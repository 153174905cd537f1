/*
 * Holds routes of a customer controller under api/v0.1/customer, nested one level deeper than the
 * other groups. The {0} slots are composite-format placeholders, so
 * string.Format(CustomerLicenses, 42) gives 42/licenses.
 */
namespace velnovio.Infrastructure.Common.Standard.Constants
{
    public partial class VelnovioApiConstants
    {
        public static class MasterService
        {
            public static class CustomerController
            {
                public const string Prefix = "api/v0.1/customer";
                public const string CustomerLicenses = "{0}/licenses";
                public const string SetCustomerStats = "{0}/stats";
                public const string CustomerLicenseUsage = "{0}/licenseusage";
            }
        }
    }
}
