/*
 * Carries a location code and a supplier code as strings.
 */
namespace velnovio.Infrastructure.Common.Standard.Dtos.Delivery
{
    public class DeliveryCreateDto
    {
        public string LocationCode { get; set; }

        public string SupplierCode { get; set; }
    }
}
