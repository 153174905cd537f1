/*
 * Describes the invoice a shipment belongs to: number, total, ship cost, date as text, payment
 * type, package count, invoice lines, ship-to address and currency.
 */
namespace velnovio.Infrastructure.Common.Standard.Dtos.Shipment {
    //Allocated Forwarder invoice.

    using System.Collections.Generic;
    public class ShipmentInvoiceDto {
        public ShipmentInvoiceDto() {
            // Only the line list is created here; ShippingToAddress and ShipmentInvoiceCurrency
            // stay null until set.
            ShipmentInvoiceLines = new List<ShipmentInvoiceLineDto>();
        }
        public int Id { get; set; }
        public string InvoiceNumber { get; set; }
        public decimal InvoiceTotal { get; set; }
        public decimal ShipCost { get; set; }
        public string InvoiceDate { get; set; }
        public string PaymentTypeCode { get; set; }
        public int ShipmentInvoicePackageCount { get; set; }
        public System.Collections.Generic.IList<ShipmentInvoiceLineDto> ShipmentInvoiceLines { get; set; }
        public ShipmentAddressDto ShippingToAddress { get; set; }
        public ShipmentInvoiceCurrencyDto ShipmentInvoiceCurrency { get; set; }
    }
}
