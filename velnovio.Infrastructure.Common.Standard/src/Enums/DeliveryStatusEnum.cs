/*
 * Three-letter statuses with implicit values 0 to 2; NEW is the default.
 */
namespace velnovio.Infrastructure.Common.Standard.Enums
{
    public enum DeliveryStatusEnum
    {
        NEW,
        CLS,
        INV,
    }
}
