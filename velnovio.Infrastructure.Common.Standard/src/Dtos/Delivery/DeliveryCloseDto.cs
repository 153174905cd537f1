/*
 * Carries a bin name and a reason, both as plain strings.
 */
namespace velnovio.Infrastructure.Common.Standard.Dtos.Delivery
{
    public class DeliveryCloseDto
    {
        public string BinName { get; set; }

        public string Reason { get; set; }
    }
}
