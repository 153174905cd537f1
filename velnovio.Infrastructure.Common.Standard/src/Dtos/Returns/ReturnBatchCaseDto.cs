/*
 * Tracks one return inside a batch cost run: its id, status and order currency, whether it was
 * performed, and a validation result with a credit invoice number.
 */
using velnovio.Infrastructure.Common.Standard.Enums.Return;

namespace velnovio.Infrastructure.Common.Standard.Dtos.Returns {
    public class ReturnBatchCaseDto {
        public ReturnBatchCaseDto() {
            StatusId = ReturnStatusEnum.Received;
            WasPerformed = false;
            IsValid = true;
            ValidationMessage = string.Empty;
        }

        public int ReturnId { get; set; }
        public ReturnStatusEnum StatusId { get; set; }
        public string OrderCurrency { get; set; }

        public bool WasPerformed { get; set; }
        public bool IsValid { get; set; }
        public string ValidationMessage { get; set; }

        private string _creditInvoiceNr { get; set; }

        /// <summary>
        /// The getter returns the stored number only while IsValid is true and an empty string
        /// otherwise; the stored value is kept, so setting IsValid back to true shows it again.
        /// </summary>
        public string CreditInvoiceNr {
            get => IsValid ? _creditInvoiceNr : string.Empty;
            set => _creditInvoiceNr = value;
        }
    }
}
