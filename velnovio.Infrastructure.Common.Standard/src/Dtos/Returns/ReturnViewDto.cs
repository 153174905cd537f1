/*
 * Shows one return for display: invoice data, order and payment type, currency, customer details,
 * shop, amounts, the replacement order and audit fields. Amounts use decimal, and the external
 * order numbers come as a list.
 */
using System;
using System.Collections.Generic;

namespace velnovio.Infrastructure.Common.Standard.Dtos.Returns
{
    public class ReturnViewDto
    {
        public int Id { get; set; }
        public int StatusId { get; set; }
        public string InvoiceNumber { get; set; }
        public int InvoiceKey { get; set; }
        public DateTime InvoiceCreateDate { get; set; }
        public string OrderType { get; set; }
        public string PaymentType { get; set; }
        public string PaymentText { get; set; }
        public string OrderCurrency { get; set; }
        public string CustomerName { get; set; }
        public string CustomerNr { get; set; }
        public string Email { get; set; }
        /// <summary>
        /// A string, not a bool, so callers must read its text value.
        /// </summary>
        public string IsCustomerLocked { get; set; }
        public string ShopCode { get; set; }
        /// <summary>
        /// ContainsSpecialCase and IsSpecialCase are two separate flags, each set on its own.
        /// </summary>
        public bool ContainsSpecialCase { get; set; }
        public bool IsSpecialCase { get; set; }
        public decimal ShipCosts { get; set; }
        public decimal ReturnTotalAmount { get; set; }
        public decimal VoucherAmount { get; set; }
        public decimal InvoiceTotal { get; set; }
        public string ReplacementOrderNr { get; set; }
        public DateTime RecordCreatedOn { get; set; }
        public DateTime RecordModifiedOn { get; set; }
        public string RecordCreatedBy { get; set; }
        public string RecordModifiedBy { get; set; }
        /// <summary>
        /// Null unless set; no constructor creates the list.
        /// </summary>
        public IList<string> OrderNrExternalList { get; set; }
    }
}
