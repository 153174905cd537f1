/*
 * Groups shared values by area in nested static classes: a feature flag name, invoice, report and
 * shipping limits, and two format strings.
 */
namespace velnovio.Infrastructure.Common.Standard.Constants
{
    public static class SharedConstants
    {
        public static class FeatureFlags
        {
            public const string BetaAccess = "BetaAccess";
        }

        public static class Invoices
        {
            public const int ListResultsLimit = 100;

            /// <summary>
            /// Format string: string.Format with 7 gives "velnovio.Invoice_7".
            /// </summary>
            public const string ShopInvoiceSequenceTemplate = "velnovio.Invoice_{0}";
        }

        public static class Links
        {
            /// <summary>
            /// Takes two arguments: ("a", "b") gives "a$hotfix-b".
            /// </summary>
            public const string HotfixRelease = "{0}$hotfix-{1}";
        }

        public static class Reports
        {
            public const int PreviewRowLimit = 10000;
        }

        public static class Shipping
        {
            public const int TrackingHistoryMaxLength = 8000;
            public const int ReturnTrackingHistoryMaxLength = 512;
        }
    }
}
