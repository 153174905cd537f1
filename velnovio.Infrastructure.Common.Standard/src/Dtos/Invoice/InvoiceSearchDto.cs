/*
 * Carries the criteria for an invoice search: free-text customer and order fields plus a scan-out
 * date range whose bounds can each be left null.
 */
using System;

namespace velnovio.Infrastructure.Common.Standard.Dtos.Invoice
{
    public class InvoiceSearchDto
    {
        public string Name { get; set; }
        public string City { get; set; }
        public string Zip { get; set; }
        public string ShopOrderNumber { get; set; }
        public string ReturnTrackingId { get; set; }
        public DateTime? ScanoutFrom { get; set; }
        public DateTime? ScanoutTo { get; set; }
    }
}
