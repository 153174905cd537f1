/*
 * Carries ship-out data for an invoice in a box: invoice key and number, ship vendor, an optional
 * total, weight as text, an action and info string, and the box number.
 */
namespace velnovio.Infrastructure.Common.Standard.Dtos.ShipOut {
    public class ShipOutBoxInvoiceResultDto {
        public int InvoiceKey { get; set; }
        public string InvoiceNr { get; set; }
        public string ShipVendor { get; set; }
        public double? Total { get; set; }
        public string Weight { get; set; }
        public string Action { get; set; }
        public string Info { get; set; }
        public int BoxNr { get; set; }
    }
}
