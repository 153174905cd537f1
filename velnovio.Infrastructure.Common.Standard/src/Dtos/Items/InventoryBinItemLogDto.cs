/*
 * Holds one row of a paged bin-item log. It carries the logged entry (bin, item, quantity, reason,
 * optional order line and SMORef/SMTRef), joined bin and item details with the SMO and SMT names,
 * audit fields, and paging totals.
 */
using System;

namespace velnovio.Infrastructure.Common.Standard.Dtos.Items
{
    public class InventoryBinItemLogDto
    {
        /// <summary>
        /// A long, so row numbers stay valid past the int range.
        /// </summary>
        public long RowNumber { get; set; }

        // For bin and item
        public string LocID { get; set; }

        public int BinRef { get; set; }
        public int Qty { get; set; }
        public int ItemRef { get; set; }
        public DateTime? ReportedDate { get; set; }

        public int? ForOrderline { get; set; }

        public string Reason { get; set; }
        public int? SMORef { get; set; }
        public int? SMTRef { get; set; }

        public string BinLocID { get; set; }
        public string BinName { get; set; }
        public int? BinMaxItems { get; set; }
        public int? BinSortNum { get; set; }

        public string CreateEmp { get; set; }
        public DateTime? CreateDate { get; set; }
        public string UpdateEmp { get; set; }
        public DateTime? UpdateDate { get; set; }
        public string BinGroup { get; set; }

        public string EANUPC { get; set; }
        public string ItemName { get; set; }
        public string SMOName { get; set; }
        public string SMTName { get; set; }

        /// <summary>
        /// Paging totals sit on each row object rather than on a wrapper, so a caller reads them
        /// from a row such as the first; both are nullable.
        /// </summary>
        public int? TotalPages { get; set; }
        public int? TotalLines { get; set; }
    }
}
