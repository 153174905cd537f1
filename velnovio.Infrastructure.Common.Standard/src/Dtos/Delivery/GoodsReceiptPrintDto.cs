/*
 * Describes a print request for a goods receipt: report definition, printer, item ids, a
 * print-count mode and the number of copies.
 */
using velnovio.Infrastructure.Common.Standard.Enums.Delivery;
using System.Collections.Generic;

namespace velnovio.Infrastructure.Common.Standard.Dtos.Delivery
{
    public class GoodsReceiptPrintDto
    {
        public int GoodsReceiptId { get; set; }

        public int ReportDefinitionId { get; set; }

        public string PrinterId { get; set; }

        /// <summary>
        /// Not initialized here, so it is null until a caller assigns a list.
        /// </summary>
        public List<int> ItemIds { get; set; }

        public GoodsReceiptItemPrintCountEnum PrintCountEnum { get; set; }

        public bool PrintAllItems { get; set; } = false;

        public int NrOfCopies { get; set; }
    }
}
