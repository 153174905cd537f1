/*
 * Carries ship-out data for an invoice in a box: box and invoice numbers and keys, order-currency
 * total, weight as text, ship vendor and package type codes, and flags for deleting the box,
 * updating the weight, multiple packages, executed ship-out, a fully shipped invoice and one-scan
 * shipping.
 */
namespace velnovio.Infrastructure.Common.Standard.Dtos.ShipOut {
    public class ShipOutInvoiceResultDto {
        public int BoxNr { get; set; }
        public int BoxKey { get; set; }
        public string InvoiceNr { get; set; }
        public int InvoiceKey { get; set; }
        public double? Total_OrderCurr { get; set; }
        public string Weight { get; set; }
        public string ShipVendorCode { get; set; }
        public bool DeleteBox { get; set; }
        public bool ShouldUpdateWeight { get; set; }
        public string PackageTypeCode { get; set; }
        public bool IsMultiplePackage { get; set; }
        public bool IsShipOutExecuted { get; set; }
        public bool IsFullInvoiceShipped { get; set; }
        public bool IsOneScanShippingInvoice { get; set; }
    }
}
