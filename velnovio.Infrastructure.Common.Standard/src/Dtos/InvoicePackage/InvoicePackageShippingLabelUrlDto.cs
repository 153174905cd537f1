/*
 * Holds a package id with its shipping and return label URLs, vendor code and a message from the
 * provider.
 */
namespace velnovio.Infrastructure.Common.Standard.Dtos.InvoicePackage
{
    public class InvoicePackageShippingLabelUrlDto
    {
        public int Id { get; set; }
        public string ShippingLabelUrl { get; set; }
        public string ReturnLabelUrl { get; set; }
        public string ShipVendorCode { get; set; }
        public string MessageFromProvider { get; set; }
    }
}
