/*
 * Flat data for a delivery note: billing and shipping address fields, invoice and payment data,
 * package details, order data, shop header, contact, bank and footer fields, and a list of detail
 * lines. The constructor creates an empty detail list, so a new instance starts with no null list,
 * though the public setter can still replace or clear it. Most fields are strings; dates without a
 * question mark are plain DateTime values and read as DateTime.MinValue when nobody sets them.
 */
using System;
using System.Collections.Generic;

namespace velnovio.Infrastructure.Common.Standard.Dtos.InvoicePackage
{
    public class DeliveryNoteDto
    {
        /// <summary>
        /// Creates an empty, writable list so callers can add detail lines straight after
        /// construction without first checking for null.
        /// </summary>
        public DeliveryNoteDto()
        {
            DeliveryNoteDetails = new List<DeliveryNoteDetailDto>();
        }
        /// <summary>
        /// Billing address parts; both split street and house number fields and a combined
        /// street-with-house-number field exist, and nothing here keeps them in step.
        /// </summary>
        public string BillFirstName { get; set; }
        public string BillLastName { get; set; }
        public string BillName { get; set; }
        public string BillSalutation { get; set; }
        public string BillCompany { get; set; }
        public string BillStreetWithHouseNumber { get; set; }
        public string BillStreet { get; set; }
        public string BillHouseNumber { get; set; }
        public string BillZip { get; set; }
        public string BillCity { get; set; }
        public string BillState { get; set; }
        public string BillCountryCode { get; set; }
        public string BillCountryName { get; set; }
        public string BillPhone { get; set; }
        public string BillEmail { get; set; }
        public string BillVatId { get; set; }
        public string CustomerNumberExternal { get; set; }
        /// <summary>
        /// Shipping address mirrors the billing fields and adds ISO2 and ISO3 country codes and a
        /// country group.
        /// </summary>
        public string ShipFirstName { get; set; }
        public string ShipLastName { get; set; }
        public string ShipName { get; set; }
        public string ShipSalutation { get; set; }
        public string ShipCompany { get; set; }
        public string ShipStreetWithHouseNumber { get; set; }
        public string ShipStreet { get; set; }
        public string ShipHouseNumber { get; set; }
        public string ShipZip { get; set; }
        public string ShipCity { get; set; }
        public string ShipState { get; set; }
        public string ShipCountryCode { get; set; }
        public string ShipCountryName { get; set; }
        public string ShipCountryIso2 { get; set; }
        public string ShipCountryIso3 { get; set; }
        public string ShipCountryGroup { get; set; }
        public string ShipPhone { get; set; }
        public string ShipEmail { get; set; }
        public string ShipVatId { get; set; }
        public string InvoiceNumber { get; set; }
        public string PaymentCode { get; set; }
        public string PaymentName { get; set; }
        /// <summary>
        /// Nullable, unlike PackageId and PackageNumber further down, which default to zero when
        /// unset.
        /// </summary>
        public int? BoxNumber { get; set; }
        /// <summary>
        /// Non-nullable DateTime, so an unset value reads as DateTime.MinValue rather than null.
        /// </summary>
        public DateTime InvoiceDate { get; set; }
        public string OrderType { get; set; }
        public string VoucherId { get; set; }
        /// <summary>
        /// Gross and net totals for the invoice and for shipping; all are nullable decimals, so a
        /// missing amount is null rather than zero.
        /// </summary>
        public decimal? Total { get; set; }
        public decimal? TotalNet { get; set; }
        public decimal? TotalShipCost { get; set; }
        public decimal? TotalShipCostNet { get; set; }
        public int PackageId { get; set; }
        public int PackageNumber { get; set; }
        public decimal? PackageGrossWeight { get; set; }
        /// <summary>
        /// Not nullable; reads as DateTime.MinValue if never assigned.
        /// </summary>
        public DateTime PackageCreatedOn { get; set; }
        public string PackageCreatedByUserId { get; set; }
        public string PackageTypeName { get; set; }
        public string ShipVendorName { get; set; }
        public string ShipVendorCode { get; set; }
        public string OrderNumber { get; set; }
        public string GiftMessage { get; set; }
        public string AddressRemarks { get; set; }
        public string Verfahren { get; set; }
        public string Product { get; set; }
        public string Extras { get; set; }
        public string ShopNote { get; set; }
        public string SubShopLogo { get; set; }
        public string SubShopName { get; set; }
        public string Referrer { get; set; }
        public string OrderNumberExternal { get; set; }
        /// <summary>
        /// Not nullable either, so an unset order date is DateTime.MinValue.
        /// </summary>
        public DateTime OrderDate { get; set; }
        public string OrderTags { get; set; }
        /// <summary>
        /// Shop header, contact, bank and footer texts; logo position and size are held as strings
        /// rather than numbers.
        /// </summary>
        public string ShopHeadLine { get; set; }
        public string ShopEmail { get; set; }
        public string ShopPhone { get; set; }
        public string ShopFax { get; set; }
        public string ShopWebAddress { get; set; }
        public string ShopAddress { get; set; }
        public string ShopAddress1 { get; set; }
        public string ShopAddress2 { get; set; }
        public string ShopZipCity { get; set; }
        public string ShopLogoName { get; set; }
        public string ShopLogoLeft { get; set; }
        public string ShopLogoTop { get; set; }
        public string ShopLogoWidth { get; set; }
        public string ShopLogoHeight { get; set; }
        public string ShopFootline1 { get; set; }
        public string ShopFootline2 { get; set; }
        public string ShopFootline3 { get; set; }
        public string ShopFootline4 { get; set; }
        public string ShopUrlToLogo { get; set; }
        public string ShopIban { get; set; }
        public string ShopBic { get; set; }
        public string ShopId { get; set; }
        public string ShopName { get; set; }
        public string ShopShort { get; set; }
        public string ShopCountry { get; set; }
        /// <summary>
        /// Set by the constructor, but the setter can still assign null, so readers after
        /// deserialization or manual assignment should not assume a list is present.
        /// </summary>
        public IList<DeliveryNoteDetailDto> DeliveryNoteDetails { get; set; }
    }
}
