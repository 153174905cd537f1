/*
 * Holds a shipment address: company, title, first and last name, street and house number kept
 * apart, city, zip, state, country text, email, phone and a linked country record.
 */
namespace velnovio.Infrastructure.Common.Standard.Dtos.Shipment {
    public class ShipmentAddressDto {
        public ShipmentAddressDto() {

        }
        public string Company { get; set; }
        public string Title { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Street { get; set; }
        public string HouseNumber { get; set; }
        public string City { get; set; }
        public string Zip { get; set; }
        public string State { get; set; }
        public string Country { get; set; }
        public string EMail { get; set; }
        public string Phone { get; set; }
        public ShipmentCountryDto ShipmentCountry { get; set; }
    }
}
