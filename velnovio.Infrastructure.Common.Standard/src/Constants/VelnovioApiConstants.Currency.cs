/*
 * Holds routes under api/v0.2/currency that list all currencies or return the database currency.
 */
namespace velnovio.Infrastructure.Common.Standard.Constants
{
    public partial class VelnovioApiConstants
    {
        public static class Currency
        {
            public const string Prefix = "api/v0.2/currency";
            public const string All = "all";
            public const string DatabaseCurrency = "DatabaseCurrency";
        }
    }
}
