/*
 * Holds one source name for invoice-changed messages, SetTrackingId.
 */
namespace velnovio.Infrastructure.Common.Standard.Constants
{
    public static class MessagingInvoiceChangedSources
    {
        public const string SetTrackingId = "SetTrackingId";
    }
}
