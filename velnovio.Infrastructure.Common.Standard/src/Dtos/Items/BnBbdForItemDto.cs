/*
 * One batch number and best-before date for an item, with its quantity, bin name and EAN/UPC; date
 * and quantity may be null.
 */
using System;

namespace velnovio.Infrastructure.Common.Standard.Dtos.Items
{
    public class BnBbdForItemDto
    {
        public string BatchNumber { get; set; }
        public DateTime? BestBeforeDate { get; set; }
        public int? Qty { get; set; }
        public string BinName { get; set; }
        public string EANUPC { get; set; }
    }
}
