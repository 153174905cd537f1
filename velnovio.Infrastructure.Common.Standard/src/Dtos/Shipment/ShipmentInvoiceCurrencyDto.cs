/*
 * Holds an invoice currency with its code, name and an active flag.
 */
namespace velnovio.Infrastructure.Common.Standard.Dtos.Shipment {
    public class ShipmentInvoiceCurrencyDto {
        public ShipmentInvoiceCurrencyDto() {
        }
        public string Code { get; set; }
        public string Name { get; set; }
        public bool Active { get; set; }
    }
}
