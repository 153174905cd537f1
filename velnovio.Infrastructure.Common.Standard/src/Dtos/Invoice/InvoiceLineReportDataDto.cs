/*
 * Collects the values one invoice line contributes to a report, flattened into scalars except
 * bundleItems, which nests the line's entries as BundleItemReportDataDto objects. Unlike
 * InvoiceDto and InvoiceLineDto, this class has no constructor, so bundleItems is null until a
 * caller assigns a list, and it must be checked before iterating. Amounts come in variants that
 * differ by suffix (NoVAT, _OrderCurr, _Net), and all of them are decimal?, so any one may be
 * missing while the others are set.
 */
using System;
using System.Collections.Generic;

namespace velnovio.Infrastructure.Common.Standard.Dtos.Invoice
{
    public class InvoiceLineReportDataDto
    {
        public int OrderlineKey { get; set; }
        public string ArtNr { get; set; }
        public DateTime? OrderDate { get; set; }
        public string ArtName { get; set; }
        public string OrderCurrency { get; set; }
        public string ItemText { get; set; }
        public string ItemName { get; set; }
        public int? OrderQty { get; set; }
        public int? ItemQty { get; set; }
        /// <summary>
        /// The only plain int among the quantities: unlike OrderQty, ItemQty and BundleItemsQty, it
        /// cannot be null and reads 0 when not set.
        /// </summary>
        public int RemainQty { get; set; }
        public int? BundleItemsQty { get; set; }
        public decimal? ItemPrice { get; set; }
        public decimal? ShipCost { get; set; }
        public string ItemVAT { get; set; }
        public string ItemNr { get; set; }
        /// <summary>
        /// The lower-case name is kept as declared, so any code that matches properties by exact,
        /// case-sensitive name must use this spelling, as it must for lastSupplierPrice and
        /// bundleItems.
        /// </summary>
        public decimal? itemprice_ordercurr { get; set; }
        public int? OrderLineRef { get; set; }
        public decimal? ItemAmount { get; set; }
        public decimal? ItemAmountNoVat { get; set; }
        public decimal? ItemAmount_OrderCurr { get; set; }
        public decimal? USDamount { get; set; }
        public decimal? EURamount { get; set; }
        public int? OrderNr { get; set; }
        public string OrderNrExternal { get; set; }
        public string Status { get; set; }
        public decimal? ItemPriceNoVAT { get; set; }
        public decimal? FullPrice_Net { get; set; }
        public decimal? FullPrice { get; set; }
        public decimal? ItemPriceNoVAT_OrderCurr { get; set; }
        public decimal? ItemAmountNoVAT_OrderCurr { get; set; }
        public string ConfigType { get; set; }
        public string GIN { get; set; }
        public string ItemNrInt { get; set; }
        public string ItemNrSuppl { get; set; }
        public string BinName { get; set; }
        public int? QtyFromBin { get; set; }
        public int? BundledItemsInOrder { get; set; }
        public int? BundleItemRef { get; set; }
        /// <summary>
        /// Same name and type as the member in InvoiceBackorderDto, so the value maps across
        /// directly.
        /// </summary>
        public string oItemSpecialNote { get; set; }
        public string EanUpc { get; set; }
        public string SerialNr { get; set; }
        public decimal? DiscountValue { get; set; }
        public decimal? DiscountPerc { get; set; }
        /// <summary>
        /// A whole number, while ItemWeight is decimal?, so converting between the two can drop a
        /// fraction.
        /// </summary>
        public int? MeasuredWeight { get; set; }
        public decimal? PriceWeightUnits_Price { get; set; }
        public string DF_Type { get; set; }
        public string CustomsTariffNumber { get; set; }
        public string CustomsCountryOfOrigin { get; set; }
        public string CntCodeISO2 { get; set; }
        public string CntCodeISO3 { get; set; }
        public string CustomsTariffText { get; set; }
        public string BatchNumber { get; set; }
        public DateTime? BestBeforeDate { get; set; }
        public decimal? lastSupplierPrice { get; set; }
        public decimal? InvoiceTotalDiscount { get; set; }
        public string InternalItemNumber { get; set; }
        public decimal? TaxRate { get; set; }
        public decimal? TaxAmount { get; set; }
        public decimal? ItemWeight { get; set; }
        public string PicLinkLarge { get; set; }
        public string PicLinkSmall { get; set; }
        public string ItemDescription { get; set; }
        public string ItemTagList { get; set; }
        public List<BundleItemReportDataDto> bundleItems { get; set; }
    }
}
