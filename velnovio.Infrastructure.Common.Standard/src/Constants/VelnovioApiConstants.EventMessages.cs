/*
 * Gives only the base path for the event messages controller.
 */
namespace velnovio.Infrastructure.Common.Standard.Constants
{
    public partial class VelnovioApiConstants
    {
        public static class EventMessages
        {
            public const string Prefix = "api/v0.2/eventmessages";
        }
    }
}
