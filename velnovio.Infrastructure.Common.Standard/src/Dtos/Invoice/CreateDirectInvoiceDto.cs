/*
 * Extends PutIntoBoxDto with a package type code, an optional toolbox station id and a ship vendor
 * code for creating a direct invoice.
 */
using velnovio.Infrastructure.Common.Standard.Dtos.StockOperations;

namespace velnovio.Infrastructure.Common.Standard.Dtos.Invoice
{
    public class CreateDirectInvoiceDto: PutIntoBoxDto
    {
        public string PackageTypeCode { get; set; }
        public int? ToolboxStationId { get; set; }
        public string ShipVendorCode { get; set; }
    }
}
