/*
 * Holds one row of report data on items not delivered: order, article and supplier fields, prices
 * in base and order currency, tax, shipping, discounts, batch data and external numbers. Qty,
 * Price, SupplPrice and Price_OrderCurr are non-nullable and read 0 when unset, while all other
 * numbers and dates are nullable.
 */
using System;

namespace velnovio.Infrastructure.Common.Standard.Dtos.Invoice
{
    public class NotDeliveredItemReportDataDto
    {
        public int? OrderNr { get; set; }
        public string SupplInfo { get; set; }
        public string ArtNr { get; set; }
        public string ArtName { get; set; }
        public int Qty { get; set; }
        public decimal Price { get; set; }
        public decimal SupplPrice { get; set; }
        public string Status { get; set; }
        public string Note { get; set; }
        public DateTime? OrderDate { get; set; }
        public DateTime? ShipDate { get; set; }
        /// <summary>
        /// Discount is a short, kept apart from the decimal DiscountValue and DiscountPerc fields
        /// below.
        /// </summary>
        public short? Discount { get; set; }
        public string OrderCurrency { get; set; }
        /// <summary>
        /// The exchange rate is a float, unlike the decimal amounts, so arithmetic that mixes it
        /// with them needs an explicit conversion.
        /// </summary>
        public float? OrderExchRate { get; set; }
        public int? WaitDays { get; set; }
        /// <summary>
        /// Price_OrderCurr pairs with Price, as ShipCost_OrderCurr pairs with ShipCost; this class
        /// does not convert between them.
        /// </summary>
        public decimal Price_OrderCurr { get; set; }
        public decimal? TaxAmount { get; set; }
        public decimal? TaxRate { get; set; }
        public decimal? ShipCost { get; set; }
        /// <summary>
        /// ShipCostPerItem is text, not a number, unlike the ship-cost amounts around it.
        /// </summary>
        public string ShipCostPerItem { get; set; }
        public decimal? ShipCost_OrderCurr { get; set; }
        public string OrderNrExternal { get; set; }
        public string ItemNrExternal { get; set; }
        public string LocationID { get; set; }
        public string SupplGroup { get; set; }
        public string OrdShopID { get; set; }
        public string OrShippingNote { get; set; }
        public string VoucherID { get; set; }
        public string oItemSpecialNote { get; set; }
        public decimal? DiscountValue { get; set; }
        public decimal? DiscountPerc { get; set; }
        public string SerialNr { get; set; }
        public decimal? FullPrice { get; set; }
        /// <summary>
        /// The _Net fields sit beside their unsuffixed counterparts (FullPrice,
        /// ItemOriginalFullPrice, Price, OrderLineAmount), and no relation between them is enforced
        /// here.
        /// </summary>
        public decimal? FullPrice_Net { get; set; }
        public string DF_type { get; set; }
        public DateTime? DFShipDate { get; set; }
        public string DFShipmentTrackingID { get; set; }
        public decimal? PriceWeightUnits_Price { get; set; }
        public int? MeasuredWeight { get; set; } 
        public string InvoiceNrExternal { get; set; }
        public decimal? ItemOriginalFullPrice { get; set; }
        public decimal? ItemOriginalFullPrice_Net { get; set; }
        public decimal? Price_Net { get; set; }
        public decimal? VATPercent { get; set; }
        public string BatchNumber { get; set; }
        public DateTime? BestBeforeDate { get; set; } 
        public decimal? OrderLineAmount { get; set; }
        public decimal? OrderLineAmount_Net { get; set; }
        public string CustomerOf { get; set; }
        public string ItemNrInt { get; set; }
        public string StatusName { get; set; }
    }
}
