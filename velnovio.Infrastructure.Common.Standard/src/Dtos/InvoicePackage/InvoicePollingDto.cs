/*
 * Record for invoice polling: invoice number, vendor, creation time, data text, optional sequence,
 * COD flag, processed time, file name, response, extra data and optional package id.
 */
using System;

namespace velnovio.Infrastructure.Common.Standard.Dtos.InvoicePackage
{
    public class InvoicePollingDto
    {
        public string InvoiceNr { get; set; }
        public string ShipVendor { get; set; }
        public DateTime CreateDate { get; set; }
        public string Data { get; set; }
        public int? Sequence { get; set; }
        public bool COD { get; set; }
        /// <summary>
        /// Nullable, unlike CreateDate, so it can stay unset.
        /// </summary>
        public DateTime? ProcessedDate { get; set; }
        public string FileName { get; set; }
        public string Response { get; set; }
        public string AdditionalData { get; set; }
        public int? InvoicePackageId { get; set; }
    }
}
