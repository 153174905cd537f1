/*
 * Holds the event configuration segment under api/v0.2/messaging.
 */
namespace velnovio.Infrastructure.Common.Standard.Constants
{
    public partial class VelnovioApiConstants
    {
        public static class Messaging
        {
            public const string Prefix = "api/v0.2/messaging";
            public const string EventConfiguration = "eventconfiguration";
        }
    }
}
