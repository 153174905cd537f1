/*
 * Encoding of stored documents; Base64 is the only member, with value 0.
 */
namespace velnovio.Infrastructure.Common.Standard.Enums.DocumentStorage
{
    public enum DocumentEncoding
    {
        Base64
    }
}
