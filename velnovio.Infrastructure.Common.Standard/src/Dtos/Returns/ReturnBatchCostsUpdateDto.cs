/*
 * Collects the settings and results of a batch return-cost update: refund settings at batch level,
 * the list of ReturnBatchCaseDto entries, counts of received, non-received, processed and
 * unprocessed cases, the currency of the first case, and a batch-wide cancel flag and validation
 * result.
 */
using System.Collections.Generic;

namespace velnovio.Infrastructure.Common.Standard.Dtos.Returns {
    public class ReturnBatchCostsUpdateDto {
        public ReturnBatchCostsUpdateDto() {
            RefundShippingCosts = false;
            ConsiderVoucherAmount = true;
            ReturnCostsToCharge = decimal.Zero;
            CancelBatchProcess = false;
            IsValid = true;
            ValidationMessage = string.Empty;
            // The case list starts empty so it can be filled without a null check, but
            // RefundOptionsList is not set here and stays null until assigned.
            ReturnBatchCases = new List<ReturnBatchCaseDto>();

            ReceivedReturnCases = 0;
            NonReceivedReturnCases = 0;
            ProcessedReturnCases = 0;
            UnprocessedReturnCases = 0;
            FirstReturnCaseOrderCurrency = string.Empty;

        }

        public bool RefundShippingCosts { get; set; }
        public bool ConsiderVoucherAmount { get; set; }
        /// <summary>
        /// ReturnCostDefault and RefundOptions are not set in the constructor, so both start at
        /// zero.
        /// </summary>
        public decimal ReturnCostDefault { get; set; }
        public decimal ReturnCostsToCharge{ get; set; }
        public int RefundOptions { get; set; }
        public List<ReturnRefundOptionDto> RefundOptionsList { get; set; }
        public string FirstReturnCaseOrderCurrency { get; set; }
        public IList<ReturnBatchCaseDto> ReturnBatchCases { get; set; }

        public int ProcessedReturnCases { get; set; }
        public int UnprocessedReturnCases { get; set; }
        public int ReceivedReturnCases { get; set; }
        public int NonReceivedReturnCases { get; set; }


        public bool CancelBatchProcess { get; set; }
        public bool IsValid { get; set; }
        public string ValidationMessage { get; set; }

    }
}
