/*
 * Results of editing an item bundle; Ok is 0, the default.
 */
namespace velnovio.Infrastructure.Common.Standard.Enums
{
    public enum EditItemBundleEnum
    {
        Ok,
        NotToBundle,
        NoPermission,
        NoDeleting
    }
}
