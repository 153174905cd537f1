/*
 * Lists the accounting export routes under Prefix: profiles, documents with their export trigger
 * and restart, account-number mappings and ShopCCPOS types.
 */
namespace velnovio.Infrastructure.Common.Standard.Constants
{
    public partial class VelnovioApiConstants
    {
        public static class AccountingExport
        {
            public const string Prefix = "api/v0.2/export/accounting";
            public const string Profiles = "profiles";
            public const string Profile = "profile";
            public const string ProfileById = "profile/{id:int:min(1)}";
            public const string Documents = "documents";
            public const string Create = "documents/create";
            public const string Document = "document/{id:int:min(1)}";
            /// <summary>
            /// Appended to Prefix for document 12 this gives
            /// api/v0.2/export/accounting/document/12/downloadcount; an id below 1 fails the min(1)
            /// constraint.
            /// </summary>
            public const string IncreaseDownloadCountForDocument =
                "document/{id:int:min(1)}/downloadcount";
            /// <summary>
            /// Same text as Documents, so both fields address one path.
            /// </summary>
            public const string AccountingExportDocuments = "documents";
            public const string TriggerExportDocuments = "documents/export";
            public const string RestartExportDocuments = "documents/export/{id:int:min(1)}/restart";

            public const string ShopCCPOSTypes = "shopccpos";

            public const string AccountNumberMapping = "mapping";
            public const string AccountNumberMappingWithId = "mapping/{id:int:min(1)}";
        }
    }
}
