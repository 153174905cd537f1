/*
 * Holds licensing routes under api/v0.2/Licensing for license checks, mobile session request and
 * close, active session lists and usage statistics.
 */
namespace velnovio.Infrastructure.Common.Standard.Constants
{
    public partial class VelnovioApiConstants
    {
        public static class Licensing
        {
            public const string Prefix = "api/v0.2/Licensing";
            public const string ActiveSessionActionApi = "ActiveSessions";
            public const string CheckLicense = "CheckLicense";
            public const string LicensingSessionRequest = "mobile/session/request";
            public const string LicensingSessionClose = "mobile/session/close";
            public const string ActiveSessionList = "active";
            /// <summary>
            /// Narrows ActiveSessionList with the fixed segment hostname; the host name itself is
            /// not part of the path.
            /// </summary>
            public const string ActiveSessionByHostNameList = "active/hostname";
            public const string UsageStatistics = "statistics";
        }
    }
}
