/*
 * Holds mail integration routes for status updates, failed and created mail lists, statistics and
 * settings. Prefix repeats the literal of IntegrationsMailApiPath, so the two must be edited
 * together.
 */
namespace velnovio.Infrastructure.Common.Standard.Constants
{
    public partial class VelnovioApiConstants
    {
        public static class Mail
        {
            public const string Prefix = "api/v0.2/Integrations/Mail";
            public const string PostQueuedStatus = "UpdateMailQueued";
            public const string PostDeliveryStatus = "DeliveryStatus";
            public const string GetFailedMails = "GetFailedMails";
            public const string GetCreatedMails = "GetCreatedMails";
            public const string GetStatistics = "GetStatistics";
            public const string GetSettings = "GetSettings";
        }
    }
}
