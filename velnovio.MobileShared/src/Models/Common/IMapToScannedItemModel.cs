/*
 * Models that supply item info and a quantity, the two values needed to build a scanned item
 * model.
 */
namespace velnovio.MobileShared.Models.Common
{
    /// <summary>
    /// Represents an interface for mapping an item to a scanned item model.
    /// </summary>
    public interface IMapToScannedItemModel
    {
        ItemInfoModel ItemInfo { get; set; }

        int Quantity { get; set; }
    }
}
