/*
 * Carries one row of bundle-item report data for an invoice as plain settable properties with no
 * logic. The fields cover order and article data, prices and amounts with and without VAT, bin,
 * customs, batch and image data.
 */
using System;

namespace velnovio.Infrastructure.Common.Standard.Dtos.Invoice
{
    public class BundleItemReportDataDto
    {
        /// <summary>
        /// Non-nullable, so an unset key reads as 0 rather than null.
        /// </summary>
        public int OrderlineKey { get; set; }
        public string ArtNr { get; set; }
        public DateTime? OrderDate { get; set; }
        public string ArtName { get; set; }
        public string OrderCurrency { get; set; }
        public string ItemText { get; set; }
        public int? OrderQty { get; set; }
        public int? ItemQty { get; set; }
        /// <summary>
        /// RemainQty is a plain int, unlike OrderQty and ItemQty, so a missing value cannot be told
        /// apart from a real remainder of zero.
        /// </summary>
        public int RemainQty { get; set; }
        public decimal? ItemPrice { get; set; }
        public decimal? ShipCost { get; set; }
        /// <summary>
        /// VAT is held as a string while prices and amounts are decimals, so any arithmetic with it
        /// needs parsing first.
        /// </summary>
        public string ItemVAT { get; set; }
        public string ItemNr { get; set; }
        /// <summary>
        /// Keeps its lower-case name as declared and pairs with ItemPrice the way the _OrderCurr
        /// fields pair with their unsuffixed ones; nothing here keeps the two in step.
        /// </summary>
        public decimal? itemprice_ordercurr { get; set; }
        public int? OrderLineRef { get; set; }
        public decimal? ItemAmount { get; set; }
        public decimal? ItemAmount_OrderCurr { get; set; }
        public decimal? USDamount { get; set; }
        public decimal? EURamount { get; set; }
        public int? OrderNr { get; set; }
        public string OrderNrExternal { get; set; }
        public string Status { get; set; }
        public decimal? ItemPriceNoVAT { get; set; }
        public decimal? ItemPriceNoVAT_OrderCurr { get; set; }
        public decimal? ItemAmountNoVAT { get; set; }
        public decimal? ItemAmountNoVAT_OrderCurr { get; set; }
        public string ConfigType { get; set; }
        public string GIN { get; set; }
        public string ItemNrInt { get; set; }
        public string ItemNrSuppl { get; set; }
        public string BinName { get; set; }
        public int? QtyFromBin { get; set; }
        public int? BundledItemsInOrder { get; set; }
        public int? BundleItemRef { get; set; }
        public string oItemSpecialNote { get; set; }
        public string EanUpc { get; set; }
        public string SerialNr { get; set; }
        public decimal? FullPrice { get; set; }
        public decimal? DiscountValue { get; set; }
        public decimal? DiscountPerc { get; set; }
        public int? MeasuredWeight { get; set; }
        public decimal? PriceWeightUnits_Price { get; set; }
        public string DF_Type { get; set; }
        public string CustomsTariffNumber { get; set; }
        public string CustomsCountryOfOrigin { get; set; }
        public string CustomsTariffText { get; set; }
        public string BatchNumber { get; set; }
        /// <summary>
        /// Nullable like OrderDate, so a row without a best-before date carries null.
        /// </summary>
        public DateTime? BestBeforeDate { get; set; }
        public decimal? TaxAmount { get; set; }
        public decimal? ItemWeight { get; set; }
        public string PicLinkLarge { get; set; }
        public string PicLinkSmall { get; set; }
        public string ItemDescription { get; set; }
        public string ItemTagList { get; set; }
    }
}
