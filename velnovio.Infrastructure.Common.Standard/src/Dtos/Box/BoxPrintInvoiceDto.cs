
/*
 * Invoice number with two flags for printing and scanning out when it is created, plus a ship
 * vendor string; both flags default to false.
 */
namespace velnovio.Infrastructure.Common.Standard.Dtos.Box
{
    public class BoxPrintInvoiceDto
    {
        public string InvoiceNr { get; set; }
        public bool PrintInvoiceWhenCreated { get; set; }
        public bool ScanOutInvoiceWhenCreated { get; set; }
        public string ShipVendor { get; set; }
    }
}
