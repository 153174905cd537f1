/*
 * Links a tracking id and return tracking id to an optional package id and an invoice number.
 */
namespace velnovio.Infrastructure.Common.Standard.Dtos.InvoicePackage
{
    public class TrackingInfoDto
    {
        public string TrackingId { get; set; }
        public int? PackageId { get; set; }
        public string InvoiceNumber { get; set; }
        public string ReturnTrackingId { get; set; }
    }
}
