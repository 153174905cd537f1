/*
 * String constants for a mail's status. The stored text is upper case, and failure has two
 * separate values, FAILED and ERROR.
 */
namespace velnovio.Infrastructure.Common.Standard.Enums.Mail
{
    public class MailStatus
    {
        public const string MailCreated = "CREATED";
        public const string MailQueued = "QUEUED";
        public const string MailSent = "SENT";
        public const string MailFailed = "FAILED";
        public const string MailErrored = "ERROR";
    }
}
