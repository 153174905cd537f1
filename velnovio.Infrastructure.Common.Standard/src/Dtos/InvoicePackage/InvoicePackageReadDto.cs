/*
 * Read view of an invoice package with number, invoice id, type, weight, vendor, tracking ids and
 * tracking URL, plus its lines as read objects.
 */
using System.Collections.Generic;

namespace velnovio.Infrastructure.Common.Standard.Dtos.InvoicePackage
{
    public class InvoicePackageReadDto
    {
        public int Id { get; set; }
        public int PackageNumber { get; set; }
        public int InvoiceId { get; set; }
        public string PackageType { get; set; }
        public decimal? GrossWeight { get; set; }
        public string ShipVendorName { get; set; }
        /// <summary>
        /// The two tracking ids are virtual, so a derived type can override how they are read or
        /// stored.
        /// </summary>
        public virtual string TrackingId { get; set; }
        public virtual string ReturnTrackingId { get; set; }
        public string ShipVendorTrackingUrl { get; set; }
        public int ShipVendorFunctionalityVersionId { get; set; }
        public IList<InvoicePackageLinesReadDto> InvoicePackageLines { get; set; }
    }
}
