/*
 * Describes a location shipments leave from: a default flag, an allow-shipping value stored as a
 * string, company and name, street with house number in one field, city, zip, state, email, phone
 * and country.
 */
namespace velnovio.Infrastructure.Common.Standard.Dtos.Shipment {
    public class ShipmentLocationDto {
        public ShipmentLocationDto() {
        }
        public bool IsDefault { get; set; }
        public string LocAllowShipping { get; set; }
        public string Company { get; set; }
        public string LocationName { get; set; }
        public string StreetWithHouseNumber { get; set; }
        public string City { get; set; }
        public string Zip { get; set; }
        public string State { get; set; }
        public string EMail { get; set; }
        public string Phone { get; set; }
        public ShipmentCountryDto ShipFromCountry { get; set; }
    }
}
