using velnovio.Infrastructure.Common.Standard.Enums;
using System.Collections.Generic;

namespace velnovio.Infrastructure.Common.Standard.Dtos.InvoicePackage
{
    /// <summary>
    /// Outcome of processing a tracking file, plus the records that failed.
    /// </summary>
    public class TrackingInfoResultDto
    {
        // indicates whether file was succesfully processed or not
        public FileProcessingResultEnum Status { get; set; }

        // Tracking codes who were not successfully processed
        public IList<TrackingInfoErrorLineDto> ErrorList { get; set; }
    }
}
