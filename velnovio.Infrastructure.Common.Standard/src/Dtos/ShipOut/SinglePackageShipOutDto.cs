/*
 * Bundles one invoice ship-out result with its invoice package data in a single object.
 */
using velnovio.Infrastructure.Common.Standard.Dtos.InvoicePackage;

namespace velnovio.Infrastructure.Common.Standard.Dtos.ShipOut {
    public class SinglePackageShipOutDto {
        public ShipOutInvoiceResultDto shipOutInvoiceResult { get; set; }
        public InvoicePackageDto invoicePackage { get; set; }
    }
}
