/*
 * Pairs a lock value with the integer key of a delivery.
 */
namespace velnovio.Infrastructure.Common.Standard.Dtos.Delivery
{
    public class LockDeliveryDto
    {
        public bool LockValue { get; set; }

        public int DeliveryKey { get; set; }

    }
}
