/*
 * Holds invoice search filters, and widens the upper scan-out bound to cover the whole of its day.
 */
using System;

namespace velnovio.MobileShared.Models.Common
{
    public class InvoiceSearchModel
    {
        private DateTime? _scanOutTo;

        public string Name { get; set; }
        public string City { get; set; }
        public string Zip { get; set; }
        public string ShopOrderNumber { get; set; }

        public string ReturnTrackingId { get; set; }

        public DateTime? ScanoutFrom { get; set; }
        public DateTime? ScanoutTo
        {
            get => _scanOutTo;
            // Adds 23:59:59 to the assigned value, so a midnight value becomes the last second of
            // that day. A value that already has a time part is shifted too, possibly into the
            // next day.
            set => _scanOutTo = value == null ? (DateTime?) null : value.Value.AddHours(23).AddMinutes(59).AddSeconds(59);
        }
    }
}
