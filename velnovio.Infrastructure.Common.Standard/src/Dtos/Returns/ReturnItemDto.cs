/*
 * Describes one item on a return: name, shop item number and barcode, invoiced and returned
 * quantities, the return reason as a code-table entry, gross and net return prices, serial, batch
 * and best-before data, and a bin.
 */
using velnovio.Infrastructure.Common.Standard.Dtos.Bins;

using System;

namespace velnovio.Infrastructure.Common.Standard.Dtos.Returns {
    public class ReturnItemDto {
        public int Id { get; set; }
        public string ItemName { get; set; }
        public string ShopItemNumber { get; set; }
        public string Barcode { get; set; }
        public int InvoiceQty { get; set; }
        public int ReturnedQty { get; set; }
        public CodeTableValueDto ReturnReason { get; set; }
        public decimal ReturnGrossPrice { get; set; }
        public decimal ReturnNetPrice { get; set; }
        public string SerialNumber { get; set; }
        public string BatchNumber { get; set; }
        public DateTime? BestBeforeDate { get; set; }
        public BinDto Bin { get; set; }
    }
}
