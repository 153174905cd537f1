/*
 * Flattens one invoice line into scalar columns, with the item's fields inlined rather than nested
 * as they are in InvoiceLineDto.
 */
using System;

namespace velnovio.Infrastructure.Common.Standard.Dtos.Invoice
{
    public class InvoiceLineGridViewDto
    {
        /// <summary>
        /// Only InvLineKey and ItemKey are non-nullable and read 0 when unset. Every other numeric
        /// and date column may be null, so readers must handle that.
        /// </summary>
        public int InvLineKey { get; set; }
        public string Status { get; set; }
        public int ItemKey { get; set; }
        public string ItemNr { get; set; }
        public string ItemText { get; set; }
        public int? ItemQty { get; set; }
        public decimal? ItemPrice { get; set; }
        public decimal? ItemPrice_Net { get; set; }
        public decimal? TaxRate { get; set; }
        public decimal? TaxAmount { get; set; }
        public decimal? InvLineAmount { get; set; }
        public decimal? InvLineAmount_Net { get; set; }
        public decimal? FullPrice { get; set; }
        public decimal? FullPrice_Net { get; set; }
        public decimal? DiscountPerc { get; set; }
        public decimal? DiscountValue { get; set; }
        public string OrderCurrency { get; set; }
        public string SupplName { get; set; }
        public string SerialNr { get; set; }
        public string BatchNumber { get; set; }
        public DateTime? BestBeforeDate { get; set; }
        public string ShopItemNr { get; set; }
    }
}
