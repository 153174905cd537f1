/*
 * Mail folders a message can be in; Drafts is 0 and the default.
 */
namespace velnovio.Infrastructure.Common.Standard.Enums.Mail
{
    public enum MailFolderEnum
    {
        Drafts,
        Outbox,
        NotSend,
        Sent
    }
}
