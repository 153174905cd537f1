/*
 * When to warn about delivered quantity against ordered; DoNotShowWarning is the zero default.
 */
namespace velnovio.Infrastructure.Common.Standard.Enums.Delivery
{
    public enum WarningLvlDeliveredItems
    {
        DoNotShowWarning,
        ShowIfDeliveredQtyHigherThanOrdered,
        ShowIfDeliveredQtyTwiceHigherThanOrdered
    }
}
