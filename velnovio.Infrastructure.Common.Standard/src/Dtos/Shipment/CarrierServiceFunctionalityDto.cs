/*
 * Lists what a carrier service supports: a functionality name, a label format action, and flags
 * for vendor parser, external label and multiple packages.
 */
namespace velnovio.Infrastructure.Common.Standard.Dtos.Shipment {
    public class CarrierServiceFunctionalityDto {
        public CarrierServiceFunctionalityDto() {
        }
        public string FunctionalityName { get; set; }
        public string LabelFormatAction { get; set; }
        public bool VendorParser { get; set; }
        public bool ExternalLabel { get; set; }
        public bool AllowMultiplePackages { get; set; }
    }
}
