/*
 * Default messaging server settings: the amqp protocol on port 5672, the standard AMQP port.
 */
namespace velnovio.Infrastructure.Common.Standard.Constants
{
    public static class MessagingServerDefaultConstants
    {
        public const int Port = 5672;

        public const string Protocol = "amqp";
    }
}
