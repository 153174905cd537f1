/*
 * Describes one invoice line in a shipment: id, serial number, item and order quantities, item
 * text, price, order currency and a further line id.
 */
namespace velnovio.Infrastructure.Common.Standard.Dtos.Shipment {
    public class ShipmentInvoiceLineDto {
        public ShipmentInvoiceLineDto() {
        }
        public int Id { get; set; }
        public string SerialNumber { get; set; }
        public int ItemQuantity { get; set; }
        public int OrderQuantity { get; set; }
        public string ItemText { get; set; }
        public decimal ItemPrice { get; set; }
        public string OrderCurrency { get; set; }
        public int ShipmentInvoiceLineId { get; set; }
    }
}
