/*
 * Kinds of attribute stored on an order header, numbered explicitly from 1 to 4.
 */
namespace velnovio.Infrastructure.Common.Standard.Enums.CustomerOrder
{
    public enum OrderHeaderAttributeTypeEnum
    {
        ExternalShipmentId = 1,
        OrderHeaderMaskingAmazonOrders = 2,
        OrderArchive = 3,
        ReservedPriorityOrderHeader = 4,
    }
}
