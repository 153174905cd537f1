/*
 * Holds customer search, masking and duplicate-handling segments under api/v0.2/customers.
 */
namespace velnovio.Infrastructure.Common.Standard.Constants
{
    public partial class VelnovioApiConstants
    {
        public static class Customer
        {
            public const string Prefix = "api/v0.2/customers";
            public const string ValidateMaskingApi = "validatemasking/";
            public const string MarkForMaskingApi = "markformasking";
            public const string Search = "search";
            /// <summary>
            /// Settings, merge and ignore all extend this duplicates segment, for example
            /// api/v0.2/customers/duplicates/merge.
            /// </summary>
            public const string DisplayDuplicates = "duplicates";
            public const string DuplicateSettings = "duplicates/settings";
            public const string Merge = "duplicates/merge";
            public const string Ignore = "duplicates/ignore";
        }
    }
}
