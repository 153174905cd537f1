/*
 * What a tag applies to: items are 1, orders are 2.
 */
namespace velnovio.Infrastructure.Common.Standard.Enums
{
    public enum TagTypeEnum
    {
        Items = 1,
        Orders = 2
    }
}
