/*
 * Holds one batch-number and best-before-date entry with an optional quantity, a further date kept
 * as a string, and an optional popup flag.
 */
using System;

namespace velnovio.Infrastructure.Common.Standard.Dtos.ScanIn {
    public class VelnovioScanInGetBnBbdDto {
        public string BatchNumber { get; set; }
        public DateTime? BestBeforeDate { get; set; }
        public int? Qty { get; set; }
        public string norsario_BestBeforeDate { get; set; }
        public bool? ScanWithoutShowingPopup { get; set; }
    }
}
