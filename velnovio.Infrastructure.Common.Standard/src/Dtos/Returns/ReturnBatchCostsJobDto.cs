/*
 * Holds the state of a batch return-cost job: a job id, a cancel flag, a progress value, and
 * counts of returns to process and returns already processed.
 */
using System;

namespace velnovio.Infrastructure.Common.Standard.Dtos.Returns {
    public class ReturnBatchCostsJobDto {
        public ReturnBatchCostsJobDto() {
            JobId = default;
            CancelBatch = false;
            Progress = 0;
            ReturnsToProcess = 0;
            ReturnsProcessed = 0;

        }

        public Guid JobId { get; set; }
        public bool CancelBatch { get; set; }
        public int Progress { get; set; }
        public int ReturnsToProcess { get; set; }
        public int ReturnsProcessed { get; set; }
    }
}
