/*
 * Message types numbered 1 to 5, Info first and Debug last; 0 is no member.
 */
namespace velnovio.Infrastructure.Common.Standard
{
    public enum EventMessageTypeEnum
    {
        Info = 1,
        Important,
        Warning,
        Error,
        Debug
    }
}
