/*
 * Describes a stored return: the invoice it belongs to, its status and lines, the linked credit
 * invoice, audit fields, customer and order details, and net and gross pairs for the line total,
 * refund total, voucher, shipping cost and return cost.
 */
using velnovio.Infrastructure.Common.Standard.Enums.Return;
using System;
using System.Collections.Generic;

namespace velnovio.Infrastructure.Common.Standard.Dtos.Returns {
    public class ReturnDto {
        public ReturnDto() {
            // ReturnLines starts as an empty list, while OrderNrExternalList is left null, so
            // readers check it before iterating.
            ReturnLines = new List<ReturnLineDto>();
        }

        /// <summary>
        /// Id is nullable while InvoiceId is not, so this object can stand for a return that has no
        /// identifier.
        /// </summary>
        public int? Id { get; set; }
        public int InvoiceId { get; set; }
        public string InvoiceNumber { get; set; }
        public ReturnStatusEnum StatusId { get; set; }
        public IList<ReturnLineDto> ReturnLines { get; set; }
        public int? CreditInvoiceId { get; set; }
        public string CreditInvoiceNumber { get; set; }
        public DateTime? CreditInvoiceDate { get; set; }
        public string RecordCreatedBy { get; set; }
        public string RecordModifiedBy { get; set; }
        public DateTime? RecordCreatedOn { get; set; }
        public DateTime? RecordModifiedOn { get; set; }

        public string CustomerFullName { get; set; }
        public string OrderCurrency { get; set; }
        public string OrderType { get; set; }
        public DateTime InvoiceDate { get; set; }

        public decimal ReturnLinesTotalNet { get; set; }
        public decimal ReturnLinesTotalGross { get; set; }


        public decimal TotalToRefundGross { get; set; }
        public decimal TotalToRefundNet { get; set; }

        public decimal VoucherAmountGross { get; set; }
        public decimal VoucherAmountNet { get; set; }

        public decimal ShippingCostGross { get; set; }
        public decimal ShippingCostNet { get; set; }

        public decimal ReturnCostGross { get; set; }
        public decimal ReturnCostNet { get; set; }
        public int? CreditCreatedWith { get; set; }

        public bool ContainsSpecialCase { get; set; }
        public bool IsSpecialCase { get; set; }

        /// <summary>
        /// IsCustomerLocked is a string, not a bool like ReturnCustomerLock on the advanced search
        /// filter.
        /// </summary>
        public string IsCustomerLocked { get; set; }

        public IList<string> OrderNrExternalList { get; set; }
    }
}
