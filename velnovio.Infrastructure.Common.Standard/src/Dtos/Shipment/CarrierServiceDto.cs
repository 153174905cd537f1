/*
 * Describes a carrier service for shipments: vendor and carrier codes, label settings, whether it
 * is disabled or asks for a package type, its functionality options, shipping locations and
 * location-to-account matches.
 */
using System.Collections.Generic;

namespace velnovio.Infrastructure.Common.Standard.Dtos.Shipment {
    public class CarrierServiceDto {
        public CarrierServiceDto() {
            // The functionality object and both lists are created up front, so a new instance has
            // none of them null unless a caller assigns null.
            CarrierServiceFunctionality = new CarrierServiceFunctionalityDto();
            ShippingLocations = new List<ShipmentLocationDto>();
            CarrierServiceLocationMatches = new List<CarrierServiceLocationMatchDto>();
        }
        public string ShipVendorCode { get; set; }
        public string ShipVendorName { get; set; }
        public bool AskPackageType { get; set; }
        public bool Disabled { get; set; }
        public bool UseOnlyInvoiceNrInFilename { get; set; }
        public int LabelSequence { get; set; }
        public string CarrierCode { get; set; }
        public string CarrierServiceCode { get; set; }
        public bool PrintReturnLabel { get; set; }

        public CarrierServiceFunctionalityDto CarrierServiceFunctionality { get; set; }
        public System.Collections.Generic.IList<ShipmentLocationDto> ShippingLocations { get; set; }
        public System.Collections.Generic.IList<CarrierServiceLocationMatchDto> CarrierServiceLocationMatches { get; set; }
    }
}
