/*
 * Contract for stock operation process models that carry the item information being worked on.
 */
using velnovio.MobileShared.Models.Common;

namespace velnovio.Mobile.Features.Common.BasicStockOperations
{
    public interface IBasicStockOperationProcessModel
    {
        ItemInfoModel ItemInfo { get; set; }
    }
}
