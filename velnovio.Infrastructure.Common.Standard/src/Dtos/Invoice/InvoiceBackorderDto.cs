/*
 * Holds one order line's data as a flat set of settable properties with no logic of its own, so
 * every rule about these values lives in the code that fills or reads them. Members typed as a
 * plain value type (Qty, Price, CreateDate, Price_OrderCurr) can never be null and read as 0 or
 * DateTime.MinValue when a mapper skips them. The nullable members stay null when skipped. Many
 * members come in groups that differ only by a suffix such as _Net or _OrderCurr, so adding or
 * renaming one usually means touching its partners too.
 */
using System;
namespace velnovio.Infrastructure.Common.Standard.Dtos.Invoice
{
    public class InvoiceBackorderDto
    {
        public int? OrderNr { get; set; }
        public string SupplInfo { get; set; }
        public string ArtNr { get; set; }
        public string ArtName { get; set; }
        /// <summary>
        /// Not nullable, so an unset quantity reads as 0 and cannot be told apart from an explicit
        /// zero.
        /// </summary>
        public int Qty { get; set; }
        /// <summary>
        /// A short? holds whole numbers from -32768 to 32767, or null.
        /// </summary>
        public short? Backlist { get; set; }
        /// <summary>
        /// Plain decimal, unlike most amounts below, so it defaults to 0 rather than null.
        /// </summary>
        public decimal Price { get; set; }
        public string ArtVAT { get; set; }
        public string Status { get; set; }
        public string Note { get; set; }
        public string OrderMS { get; set; }
        public string ConfMS { get; set; }
        public string ConfigType { get; set; }
        public string MusicType { get; set; }
        public string Source { get; set; }
        public DateTime? OrderDate { get; set; }
        public DateTime? SOrderDate { get; set; }
        public DateTime? ConfDate { get; set; }
        public string ConfVia { get; set; }
        public DateTime? LConfDate { get; set; }
        public string LConfVia { get; set; }
        public DateTime? ShipDate { get; set; }
        public string AktionsKennz { get; set; }
        /// <summary>
        /// Whole-number short, while DiscountValue and DiscountPerc are decimal?, so a fractional
        /// value such as 2.5 must be rounded or cast before it fits here.
        /// </summary>
        public short? Discount { get; set; }
        public string OrderLineType { get; set; }
        public string OrderCurrency { get; set; }
        /// <summary>
        /// Defaults to DateTime.MinValue (year 1) if never assigned, whereas UpdateDate stays null.
        /// </summary>
        public DateTime CreateDate { get; set; }
        public string CreateEmp { get; set; }
        public DateTime? UpdateDate { get; set; }
        public string UpdateEmp { get; set; }
        /// <summary>
        /// Single-precision float while the amounts in this class are decimal, so C# needs an
        /// explicit cast to combine them, and a float keeps only about seven significant digits.
        /// </summary>
        public float? OrderExchRate { get; set; }
        public int? WaitDays { get; set; }
        /// <summary>
        /// Not nullable, so 0 is both the default and a possible real value, unlike
        /// ShipCost_OrderCurr, which is decimal?.
        /// </summary>
        public decimal Price_OrderCurr { get; set; }
        public decimal? TaxAmount { get; set; }
        public decimal? TaxRate { get; set; }
        public decimal? ShipCost { get; set; }
        public string ShipCostPerItem { get; set; }
        public decimal? ShipCost_OrderCurr { get; set; }
        public string OrderNrExternal { get; set; }
        public string ItemNrExternal { get; set; }
        public string LocationID { get; set; }
        public string LastOrdLocationID { get; set; }
        public string SupplGroup { get; set; }
        /// <summary>
        /// This and the other members ending in Emailed are strings, not bools, and nothing in this
        /// class limits what text they carry.
        /// </summary>
        public string CustomerEMailed { get; set; }
        public string DelayEMailed { get; set; }
        public string SupplGroupScanIn { get; set; }
        public string OrGosF1 { get; set; }
        public string OrGosF2 { get; set; }
        public string Curr_Source { get; set; }
        public DateTime? LastDelayEmail { get; set; }
        public string ConfEmailed { get; set; }
        public string HALEmailed { get; set; }
        public string CCReqEmailed { get; set; }
        public string CCEXpEmailed { get; set; }
        public string NotEmailed { get; set; }
        public string OrShippingNote { get; set; }
        public string ForceFirstSuppl { get; set; }
        public string ForceLocToSuppl { get; set; }
        public string ForceParallelShip { get; set; }
        public string VoucherID { get; set; }
        public string OrReplFlag { get; set; }
        public string OrCCPLock { get; set; }
        public DateTime? ChangeDate { get; set; }
        public int? ChangeSequence { get; set; }
        public int? InvSorderlineRef { get; set; }
        public int? BundleOrderlineRef { get; set; }
        /// <summary>
        /// A bool? has three states: true, false and null for not set.
        /// </summary>
        public bool? Refunded { get; set; }
        public bool? DIcheckbox { get; set; }
        public int? OriginalOrderlineRef { get; set; }
        public string oItemSpecialNote { get; set; }
        public decimal? DiscountValue { get; set; }
        public decimal? DiscountPerc { get; set; }
        public string BookAccountNr { get; set; }
        public string SerialNr { get; set; }
        public bool? UpdateBackToHal { get; set; }
        public bool? AlreadyOrdered { get; set; }
        public decimal? FullPrice { get; set; }
        public decimal? FullPrice_Net { get; set; }
        public string DF_type { get; set; }
        public DateTime? DFShipDate { get; set; }
        public string DFShipmentTrackingID { get; set; }
        public string NLBCustomerEmailed { get; set; }
        public decimal? PriceWeightUnits_Price { get; set; }
        public int? MeasuredWeight { get; set; }
        public DateTime? OrderDateStartOfDay { get; set; }
        public int? PickListNrUsed { get; set; }
        public string InvoiceNrExternal { get; set; }
        public int? Order_Id { get; set; }
        public decimal? ItemOriginalFullPrice { get; set; }
        public decimal? ItemOriginalFullPrice_Net { get; set; }
        public decimal? Price_Net { get; set; }
        /// <summary>
        /// Typed int?, not decimal like the Price_OrderCurr amount whose name it extends.
        /// </summary>
        public int? Price_OrderCurr_Set { get; set; }
        public int? ShipCost_OrderCurr_Set { get; set; }
        public decimal? VATPercent { get; set; }
        public int? VATsRef { get; set; }
        public string BatchNumber { get; set; }
        public DateTime? BestBeforeDate { get; set; }
        public decimal? OrderLineAmount { get; set; }
        public decimal? OrderLineAmount_Net { get; set; }
        public decimal? OrderlineAmountDiff { get; set; }
        public decimal? OrderlineAmountDiff_Net { get; set; }
        /// <summary>
        /// Whole-number short? like Discount, not decimal like DiscountValue.
        /// </summary>
        public short? Discount_OrderCurr { get; set; }
        public string State { get; set; }
        public string AddressOrOrderNr { get; set; }
        public string StatusName { get; set; }
        public decimal? Weight { get; set; }
    }
}
