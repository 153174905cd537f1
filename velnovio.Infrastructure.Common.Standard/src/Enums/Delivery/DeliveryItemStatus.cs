/*
 * Match state of a delivered item; Undefined is 0 and so the default.
 */
namespace velnovio.Infrastructure.Common.Standard.Enums.Delivery
{
    public enum DeliveryItemStatus
    {
        Undefined,
        Matched,
        PartiallyMatched,
        NotMatched
    }
}
