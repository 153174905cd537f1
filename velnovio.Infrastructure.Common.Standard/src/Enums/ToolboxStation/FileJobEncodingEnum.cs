/*
 * Text encodings for file jobs; ANSI is 0 and the default, UTF8 is 1.
 */
namespace velnovio.Infrastructure.Common.Standard.Enums.ToolboxStation
{
    /// <summary>
    /// FileJobEncodingEnum
    /// </summary>
    public enum FileJobEncodingEnum
    {
        ANSI,
        UTF8
    }
}
