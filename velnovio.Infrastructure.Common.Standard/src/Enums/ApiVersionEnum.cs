/*
 * Each version's value equals its number: V1 is 1 and V2 is 2.
 */
namespace velnovio.Infrastructure.Common.Standard.Enums
{
    public enum ApiVersionEnum
    {
        V1 = 1,
        V2 = 2,
    }
}
