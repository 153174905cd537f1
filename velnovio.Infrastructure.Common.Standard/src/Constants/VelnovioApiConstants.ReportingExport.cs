/*
 * Holds report export routes under api/v0.2/export/report. They cover profiles, groups, reports
 * with export trigger, restart and download, layouts and limited files. Most ids must be ints of
 * at least 1.
 */
namespace velnovio.Infrastructure.Common.Standard.Constants
{
    public partial class VelnovioApiConstants
    {
        public static class ReportingExport
        {
            public const string Prefix = "api/v0.2/export/report";
            public const string Profiles = "profiles";
            public const string ProfilesByUserPermission = "profiles/byuserpermission";
            public const string ProfileWithId = "profile/{id:int:min(1)}";
            public const string DuplicateById = "profile/{id:int:min(1)}/duplicate";
            public const string Profile = "profile";
            public const string Groups = "groups";
            public const string Reports = "reports";
            public const string ReportsByUserPermission = "reports/byuserpermission";
            public const string TriggerExportDocuments = "reports/export";
            public const string Report = "report";
            public const string IncreaseDownloadCountForDocument = "report/{id:int:min(1)}/downloadcount";
            /// <summary>
            /// reportId uses min(0), so report/0/layout matches, while ReportById needs 1 or more.
            /// </summary>
            public const string UpdateReportLayoutById = "report/{reportId:int:min(0)}/layout";
            public const string ReportById = "report/{id:int:min(1)}";
            public const string RestartExport = "reports/export/{id:int:min(1)}/restart";
            public const string Layout = "layout";
            /// <summary>
            /// Has no minimum, unlike LayoutsById, so layout/0 matches here but layouts/0 does not.
            /// </summary>
            public const string LayoutById = "layout/{id:int}";
            public const string LayoutsById = "layouts/{id:int:min(1)}";
            public const string Layouts = "layouts";
            public const string DownloadDocumentById = "report/download/{id:int:min(1)}";
            /// <summary>
            /// documentId must parse as a GUID, so limitedfile/ followed by a plain number does not
            /// match.
            /// </summary>
            public const string LimitedByGuid = "limitedfile/{documentId:guid}";
            public const string DefaultProfiles = "profiles/default";
        }
    }
}
