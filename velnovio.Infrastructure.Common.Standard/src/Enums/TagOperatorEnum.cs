/*
 * Logical operators applied to tags: And is 0 and the default, Or 1, Not 2.
 */
namespace velnovio.Infrastructure.Common.Standard.Enums
{
    public enum TagOperatorEnum
    {
        And = 0,
        Or = 1,
        Not = 2
    }
}
