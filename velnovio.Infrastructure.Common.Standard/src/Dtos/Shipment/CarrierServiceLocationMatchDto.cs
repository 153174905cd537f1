/*
 * Links a location to a ship vendor and a shipping account by their ids.
 */
namespace velnovio.Infrastructure.Common.Standard.Dtos.Shipment {
    public class CarrierServiceLocationMatchDto {
        public CarrierServiceLocationMatchDto() {
        }
        public int Id { get; set; }
        public int LocationId { get; set; }
        public int ShipVendorId { get; set; }
        public int ShippingAccountId { get; set; }
    }
}
