/*
 * Describes an invoice package: its lines, invoice id, weight, label URLs, shipping vendor data,
 * dimension code, package number, computer and station ids, and tracking ids.
 */
using System.Collections.Generic;

namespace velnovio.Infrastructure.Common.Standard.Dtos.InvoicePackage
{
    public class InvoicePackageDto
    {
        public int Id { get; set; }
        /// <summary>
        /// Each line pairs an invoice line id with a quantity; the list is not initialized here and
        /// may be null.
        /// </summary>
        public IList<InvoicePackageLinesDto> InvoicePackageLines { get; set; }
        public int InvoiceId { get; set; }
        /// <summary>
        /// Nullable decimal; null means no weight is set, not zero.
        /// </summary>
        public decimal? GrossWeight { get; set; }
        public string ShippingLabelUrl { get; set; }
        public string ReturnLabelUrl { get; set; }
        public string ShipVendorCode { get; set; }
        public int ShipVendorFunctionalityVersionId { get; set; }
        public int ShipVendorId { get; set; }
        public string ShipVendorName { get; set; }
        public string PackageDimensionCode { get; set; }
        public int PackageNumber { get; set; }
        public string ComputerId { get; set; }
        public int ToolboxStationId { get; set; }
        public string TrackingID { get; set; }
        public string ReturnTrackingId { get; set; }
    }
}
