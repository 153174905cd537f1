/*
 * Holds one shipment label record: invoice number, vendor code, creation and processed dates,
 * label data, an optional sequence number, a cash-on-delivery flag, file name, response, extra
 * data and an optional invoice package id.
 */
using System;

namespace velnovio.Infrastructure.Common.Standard.Dtos.Shipment {
    public class ShipmentLabelDto {
        public ShipmentLabelDto() {
        }
        public string InvoiceNumber { get; set; }
        public string ShipVendorCode { get; set; }
        public DateTime CreateDate { get; set; }
        public string LabelData { get; set; }
        public int? SequenceNumber { get; set; }
        public bool CashOnDelivery { get; set; }
        public DateTime? ProcessedDate { get; set; }
        public string FileName { get; set; }
        public string Response { get; set; }
        public string AdditionalData { get; set; }

        public int? InvoicePackageId { get; set; }
    }
}
