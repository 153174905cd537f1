/*
 * Links a quantity to an invoice line, held both as an id and as a nested ShipmentInvoiceLineDto.
 */
namespace velnovio.Infrastructure.Common.Standard.Dtos.Shipment {
    public class ShipmentLineDto {
        public ShipmentLineDto() {
        }
        public int ShipmentLineId { get; set; }
        public int Quantity { get; set; }
        public ShipmentInvoiceLineDto ShipmentInvoiceLine { get; set; }
        public int ShipmentInvoiceLineId { get; set; }
    }
}
