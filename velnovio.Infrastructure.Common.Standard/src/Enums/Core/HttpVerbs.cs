/*
 * HTTP methods as distinct powers of two, one bit each, from 1 to 64.
 */
namespace velnovio.Infrastructure.Common.Standard.Enums.Core
{
    /// <summary>
    /// HTTP verbs enum.
    /// </summary>
    public enum HttpVerbs
    {
        GET = 1,
        POST = 2,
        PUT = 4,
        DELETE = 8,
        HEAD = 16,
        PATCH = 32,
        OPTIONS = 64
    }
}
