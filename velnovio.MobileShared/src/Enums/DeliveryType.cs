/*
 * Distinguishes the normal delivery process from on-demand delivery.
 */
namespace velnovio.MobileShared.Enums
{
    /// <summary>
    /// Custom orders types types
    /// </summary>
    public enum DeliveryType
    {
        NormalDeliveryProcess,
        OnDemandDelivery
    }
}
