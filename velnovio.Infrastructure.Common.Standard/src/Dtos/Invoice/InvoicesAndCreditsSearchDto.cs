/*
 * Gathers the filters for a combined search over invoices and credits: a row limit, single-value
 * fields, lists of codes, and from/to date pairs for the document date and the scan-out date.
 */
using System;
using System.Collections.Generic;

namespace velnovio.Infrastructure.Common.Standard.Dtos.Invoice
{
    public class InvoicesAndCreditsSearchDto
    {
        /// <summary>
        /// Nullable, so a missing row limit can be told apart from zero.
        /// </summary>
        public int? RowCount { get; set; }
        public string DocumentNr { get; set; }


        /// <summary>
        /// The code lists stay null when not set, and nothing here replaces them with empty lists.
        /// </summary>
        public List<string> StatusCodes { get; set; }
        public List<string> ShipVendorCodes { get; set; }
        public List<string> LocationIds { get; set; }
        public List<string> PaymentCodes { get; set; }
        public string ShipLock { get; set; }

        public string DocumentType { get; set; }
        public DateTime? DocumentDateFrom { get; set; }
        public DateTime? DocumentDateTo { get; set; }

        public DateTime? ScanOutDateFrom { get; set; }
        public DateTime? ScanOutDateTo { get; set; }

        public string OrderNrExternal { get; set; }
        public string OrderType { get; set; }

        public string TrackingIdImported { get; set; }
        public string TrackingId { get; set; }

        /// <summary>
        /// Unlike the other scalar filters, BoxNr is a non-nullable int, so an unset value reads as
        /// 0 rather than null.
        /// </summary>
        public int BoxNr { get; set; }
        public string ShippingCountryCode { get; set; }
    }
}
