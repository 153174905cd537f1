/*
 * Pairs a submitted mobile delivery item with a success flag and an error message.
 */
namespace velnovio.Infrastructure.Common.Standard.Dtos.Delivery
{
    public class MobileDeliveryItemResultDto
    {
        public MobileDeliveryItemDto Request { get; set; }

        public bool Success { get; set; }

        public string ErrorMessage { get; set; }
    }
}
