/*
 * Source of a goods-receipt item print count: custom, ordered or received quantity.
 */
namespace velnovio.Infrastructure.Common.Standard.Enums.Delivery
{
    public enum GoodsReceiptItemPrintCountEnum
    {
        Custom,
        OrderedQty,
        ReceivedQty
    }
}
