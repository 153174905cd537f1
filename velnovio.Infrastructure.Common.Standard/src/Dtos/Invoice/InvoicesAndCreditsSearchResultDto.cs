/*
 * Describes one row of the invoices-and-credits search result: document identity and type, order
 * link, money totals, voucher, currency, shipment, payment and reminder data. Every property is
 * virtual, so a subclass can override any of them.
 */
using velnovio.Infrastructure.Common.Standard.Enums.CustomerOrder;
using velnovio.Infrastructure.Common.Standard.Enums.Invoice;
using System;

namespace velnovio.Infrastructure.Common.Standard.Dtos.Invoice
{
    public class InvoicesAndCreditsSearchResultDto
    {
        public virtual int? DocumentId { get; set; }
        /// <summary>
        /// DocumentType and OrderType are non-nullable enums, so an unset row holds each enum's
        /// zero value, while InvCreationMode further down is nullable.
        /// </summary>
        public virtual InvoiceDocumentTypeEnum DocumentType { get; set; }
        public virtual string DocumentNumber { get; set; }
        public virtual DateTime? InvoiceDate { get; set; }
        public virtual string CreatedBy { get; set; }

        /// <summary>
        /// The external order numbers are kept in one string rather than a list.
        /// </summary>
        public virtual string ExternalOrderNumbers { get; set; }
        public virtual OrderTypeEnum OrderType { get; set; }

        /// <summary>
        /// A plain bool, so it reads false both when no upload happened and when the value was
        /// never set.
        /// </summary>
        public virtual bool DocumentUploadedToStorage { get; set; }

        /// <summary>
        /// Money amounts are nullable decimals, so a missing amount is null rather than 0.
        /// </summary>
        public virtual decimal? Total { get; set; }
        public virtual decimal? VatAmount { get; set; }
        public virtual decimal? Total_Net { get; set; }
        public virtual decimal? DiscountTotal { get; set; }
        public virtual decimal? Total_ShipCost { get; set; }

        public virtual string VoucherId { get; set; }
        public virtual decimal? VoucherSum { get; set; }

        public virtual string OrderCurrency { get; set; }
        /// <summary>
        /// The currency appears twice, as text above and as this non-nullable integer id, which
        /// reads 0 when unset.
        /// </summary>
        public virtual int OrderCurrencyId { get; set; }

        public virtual DateTime? ScanOutDate { get; set; }
        public virtual string ShipVendor { get; set; }
        public virtual string ShipmentTrackingId { get; set; }
        public virtual string retTrackId { get; set; }

        public virtual decimal? ReturnCostsAmount { get; set; }

        public virtual string Payment { get; set; }
        public virtual string PaymentText { get; set; }
        public virtual decimal? PaidSum { get; set; }
        public virtual DateTime? DueDate { get; set; }

        public virtual string LocationCode { get; set; }
        public virtual DateTime? PaidOnDate { get; set; }
        public virtual string ReminderLevel { get; set; }
        public virtual InvoiceCreationModeEnum? InvCreationMode { get; set; }
    }
}
