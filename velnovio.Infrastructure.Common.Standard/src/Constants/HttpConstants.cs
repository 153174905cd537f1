/*
 * Holds the server-variable keys for the client's remote address and the X-Forwarded-For header.
 */
namespace velnovio.Infrastructure.Common.Standard.Constants
{
    public static class HttpConstants
    {
    public const string ServerVariables_RemoteAddress = "REMOTE_ADDR";
    public const string ServerVariables_HttpXForwardedFor = "HTTP_X_FORWARDED_FOR";
    }
}
