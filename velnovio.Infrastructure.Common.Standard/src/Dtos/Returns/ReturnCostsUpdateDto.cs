/*
 * Carries the amounts for refunding a single return: the return-line total, shipping cost, voucher
 * amount and return cost each next to a default value, a maximum return cost, the chosen refund
 * option with the option list, the total to refund, and the credit invoice number with its
 * validation state.
 */
using velnovio.Infrastructure.Common.Standard.Enums.Return;
using System.Collections.Generic;

namespace velnovio.Infrastructure.Common.Standard.Dtos.Returns {
    public class ReturnCostsUpdateDto {
        public ReturnCostsUpdateDto() {
            CreditCreatedWith = 1;
            IsValid = true;
            ValidationMessage = string.Empty;
        }

        public int? Id { get; set; }

        public string OrderType { get; set; }

        public decimal ReturnLinesTotal { get; set; }

        public decimal ShippingCostDefault { get; set; }
        public decimal ShippingCost { get; set; }

        public decimal VoucherAmountDefault { get; set; }
        public decimal VoucherAmount { get; set; }

        public decimal ReturnCostDefault { get; set; }
        public decimal ReturnCostMaximum { get; set; }
        public decimal ReturnCost { get; set; }

        public ReturnRefundOptionEnum RefundOptions { get; set; }
        public List<ReturnRefundOptionDto> RefundOptionsList { get; set; }

        public decimal TotalToRefund { get; set; }

        public int? CreditCreatedWith { get; set; }

        private string _creditInvoiceNr { get; set; }
        /// <summary>
        /// As in ReturnBatchCaseDto, the getter returns an empty string whenever IsValid is false
        /// while the stored number is kept.
        /// </summary>
        public string CreditInvoiceNr {
            get => IsValid ? _creditInvoiceNr : string.Empty;
            set => _creditInvoiceNr = value;
        }

        public bool IsValid { get; set; }
        public string ValidationMessage { get; set; }
    }
}
