/*
 * Gathers everything about one shipment: weight, tracking and external ids, provider messages,
 * vendor and account, default unit names, cash on delivery and an address remark, plus the
 * ship-from location, carrier service, invoice, lines, package type and labels.
 */
using System.Collections.Generic;

namespace velnovio.Infrastructure.Common.Standard.Dtos.Shipment {
    public class ShipmentDto {
        public ShipmentDto() {
            // All nested objects and lists are created here so a new shipment can be filled
            // without null checks; CarrierService and ShipmentInvoice in turn create their own
            // lists.
            ShipmentLines = new List<ShipmentLineDto>();
            ShipmentInvoice = new ShipmentInvoiceDto();
            CarrierService = new CarrierServiceDto();
            ShippingFromLocation = new ShipmentLocationDto();
            ShipmentPackageType = new ShipmentPackageTypeDto();
            ShipmentLabels = new List<ShipmentLabelDto>();
        }
        public int Id { get; set; }
        public float? GrossWeight { get; set; }
        public string TrackingId { get; set; }
        public int TimesLabelPrinted { get; set; }
        public string ExternalShipmentId { get; set; }
        public string MessageFromProvider { get; set; }
        public string MessageFromProviderDetail { get; set; }
        public int ShipVendorId { get; set; }
        /// <summary>
        /// ShippingAccountId is a string here, while CarrierServiceLocationMatchDto holds it as an
        /// int.
        /// </summary>
        public string ShippingAccountId { get; set; }
        public string DefaultWeightBaseUnitName { get; set; }
        public string DefaultSizeBaseUnitName { get; set; }
        public bool IsCashOnDelivery { get; set; }
        public string AddressRemark { get; set; }
        public ShipmentLocationDto ShippingFromLocation { get; set; }
        public CarrierServiceDto CarrierService { get; set; }
        public ShipmentInvoiceDto ShipmentInvoice { get; set; }
        public IList<ShipmentLineDto> ShipmentLines { get; set; }
        public ShipmentPackageTypeDto ShipmentPackageType { get; set; }
        public IList<ShipmentLabelDto> ShipmentLabels { get; set; }
    }
}
