/*
 * Language identifiers; Unknown is 0, so an unset value reads as Unknown.
 */
namespace velnovio.Infrastructure.Common.Standard.Enums
{
    public enum VelnovioLanguageIdEnum
    {
        Unknown = 0,
        English = 1,
        German = 2,
        French = 3
    }
}
