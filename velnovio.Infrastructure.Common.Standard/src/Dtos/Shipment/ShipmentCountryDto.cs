/*
 * Holds a country record with a CntCode value, two- and three-letter ISO codes and names.
 */
namespace velnovio.Infrastructure.Common.Standard.Dtos.Shipment {
    public class ShipmentCountryDto {
        public ShipmentCountryDto() {
        }
        public string CntCode { get; set; }
        public string CountryCodeISO2 { get; set; }
        public string CountryCodeISO3 { get; set; }
        public string CountryNames { get; set; }
    }
}
