/*
 * Two event names; PickEvent's value is the plural "PickEvents".
 */
namespace velnovio.Infrastructure.Common.Standard.Constants
{
    public static class MessagingEventNames
    {
        public const string PickEvent = "PickEvents";
        public const string ScanInBoxPhysicallyFull = "ScanInBoxPhysicallyFull";
    }
}
