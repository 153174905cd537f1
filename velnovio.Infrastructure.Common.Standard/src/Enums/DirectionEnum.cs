/*
 * Forward is 0, so it is the default direction.
 */
namespace velnovio.Infrastructure.Common.Standard.Enums
{
    public enum DirectionEnum
    {
        Forward,
        Backward
    }
}
