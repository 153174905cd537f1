/*
 * Request naming a box or invoice number, the computer id and a ship vendor code.
 */
namespace velnovio.Infrastructure.Common.Standard.Dtos.ShipOut
{
    public class EnsureBoxExistsForInvoiceDto
    {
        public string BoxOrInvoiceNr { get; set; }
        public string ComputerId { get; set; }
        public string ShipVendorCode { get; set; }
    }
}
