/*
 * Sort direction; Asc is 0, so default(SortOrderEnum) is ascending.
 */
namespace velnovio.Infrastructure.Common.Standard.Enums
{
    public enum SortOrderEnum
    {
        Asc,
        Desc
    }
}
