/*
 * Holds one invoice's header data together with its lines in InvoiceLines, which the constructor
 * starts as an empty list so callers can add lines without a null check. Non-nullable members such
 * as Id, CustomerKey, InvoiceDate and the booleans read as 0, DateTime.MinValue or false when
 * never set, so those defaults cannot be told apart from real values.
 */
using System;
using System.Collections.Generic;

namespace velnovio.Infrastructure.Common.Standard.Dtos.Invoice
{
    public class InvoiceDto
    {
        public InvoiceDto()
        {
            InvoiceLines = new List<InvoiceLineDto>();
        }

        public int Id { get; set; }
        public string InvoiceNumber { get; set; }
        public IList<InvoiceLineDto> InvoiceLines { get; set; }
        public bool IsCreditDocument { get; set; }
        public DateTime InvoiceDate { get; set; }
        public string OrderType { get; set; }
        public string Account { get; set; }
        public string Holder { get; set; }
        public string BankCode { get; set; }
        public string LocationId { get; set; }
        public int? BoxNr { get; set; }
        public decimal? PackageGrossWeight { get; set; }
        public int? NrOfPackages { get; set; }
        public bool CashOnDelivery { get; set; }
        public string ShipVendor { get; set; }
        public DateTime? ScanOutDate { get; set; }
        public bool OneSS { get; set; }
        public string ShipmentTrackingID { get; set; }
        public string ReturnTrackingId { get; set; }
        public string ReturnTrackingIdHist { get; set; }
        public int CustomerKey { get; set; }
        public string CustomerNrExternal { get; set; }
        public string CustomerName { get; set; }
        public DateTime? OrderDate { get; set; }
        public DateTime? PaymentDate { get; set; }
        public string PaymentType { get; set; }
        public string OrderCurrency { get; set; }
        /// <summary>
        /// Kept as a raw string, and nothing in this class parses or checks it.
        /// </summary>
        public string OrderDataJson { get; set; }
        /// <summary>
        /// The totals from here down are float, while LineAmount in InvoiceLineDto is decimal, so
        /// summing lines into these needs an explicit cast, and float keeps only about seven
        /// significant digits.
        /// </summary>
        public float LinesTotalGross { get; set; }
        public float LinesTotalNet { get; set; }
        public float VoucherSum { get; set; }
        public float DiscountTotal { get; set; }
        public float ShipCostsTotalNet { get; set; }
        public float ShipCostsTotal { get; set; }
        public float VATAmount { get; set; }
        public float TotalGross { get; set; }
        public float TotalNet { get; set; }
        public float PaidSum { get; set; }
        public float ReturnCosts { get; set; }
        public string ReturnId { get; set; }
    }
}
