/*
 * Flattens an item, one of its supplier links, that supplier and one location's stock figures into
 * a single row of properties. Each prefix names its source group, so a consumer can address a
 * value such as Item_EANUPC or Supplier_Name directly without walking nested objects. Item-level
 * supplier data comes twice: the supplier on this row and the preferred supplier, which can
 * differ.
 */
using System;

namespace velnovio.Infrastructure.Common.Standard.Dtos.Items
{
    public class ItemEanLabelVariableDto
    {
        /// <summary>
        /// Non-nullable, like the item's flags, gross and supplier prices, VAT rate, quantity and
        /// create date. Unset, these read as 0, false or DateTime.MinValue.
        /// </summary>
        public int Item_Id { get; set; }
        public bool Item_IsEnabled { get; set; }
        public string Item_EANUPC { get; set; }
        public string Item_ItemName { get; set; }
        public string Item_ShopItemNumber { get; set; }
        public string Item_SupplierNumber { get; set; }
        public string Item_SupplierItemNumber { get; set; }
        public int? Item_SupplierId { get; set; }
        /// <summary>
        /// A plain decimal while Item_ImputedSupplierPrice and the ItemSupplier_ prices are
        /// nullable, so 0 here cannot be told apart from no price.
        /// </summary>
        public decimal Item_SupplierPrice { get; set; }
        /// <summary>
        /// The preferred-supplier fields form a second supplier set beside the Item_Supplier ones,
        /// so one row can carry both.
        /// </summary>
        public string Item_PreferredSupplierNumber { get; set; }
        public string Item_PrefferedSupplierItemNumber { get; set; }
        public string Item_PreferredSupplierName { get; set; }
        public int? Item_PreferredSupplierId { get; set; }
        public decimal Item_PreferredSupplierPrice { get; set; }
        public DateTime Item_CreateDate { get; set; }
        public string Item_CustomsCountryOfOrigin { get; set; }
        public string Item_CustomsPreviousProcess { get; set; }
        public string Item_CustomsTariffNumber { get; set; }
        public string Item_CustomsTariffText { get; set; }
        /// <summary>
        /// Dimensions and weight are nullable decimals, so an item without measurements carries
        /// null rather than zero.
        /// </summary>
        public decimal? Item_Length { get; set; }
        public decimal? Item_Width { get; set; }
        public decimal? Item_Height { get; set; }
        public decimal? Item_Weight { get; set; }
        public decimal? Item_ImputedSupplierPrice { get; set; }
        public bool Item_IsBundle { get; set; }
        public string Item_ItemDescription { get; set; }
        public DateTime? Item_LastCalculateStockDate { get; set; }
        /// <summary>
        /// A nullable bool, unlike Item_IsBundle, so it has three states: true, false or null.
        /// </summary>
        public bool? Item_MeasurementRequired { get; set; }
        /// <summary>
        /// VAT rate is an int here, whereas BundleItemReportDataDto keeps ItemVAT as a string.
        /// </summary>
        public int Item_VATRate { get; set; }
        public string Item_OrderUnit { get; set; }
        public string Item_PicLinkLarge { get; set; }
        public string Item_PicLinkSmall { get; set; }
        public decimal Item_GrossPrice { get; set; }
        public decimal? Item_NetPrice { get; set; }
        public int? Item_PriceWeightUnits { get; set; }
        public int Item_Quantity { get; set; }
        public int? Item_StandardWeightUnits { get; set; }
        public decimal? Item_TradingUnit { get; set; }

        /// <summary>
        /// ItemSupplier_ fields describe the link between the item and a supplier. They hold its
        /// EAN, supplier item number, SKU, order limits, prices and delivery times, with validity
        /// windows for block prices and bonus targets.
        /// </summary>
        public int ItemSupplier_Id { get; set; }
        public bool ItemSupplier_IsActive { get; set; }
        public DateTime? ItemSupplier_BlockPricesValidFrom { get; set; }
        public DateTime? ItemSupplier_BlockPricesValidTo { get; set; }
        public DateTime? ItemSupplier_BonusTargetsValidFrom { get; set; }
        public DateTime? ItemSupplier_BonusTargetsValidTo { get; set; }
        public string ItemSupplier_EANUPC { get; set; }
        public string ItemSupplier_SupplierItemNumber { get; set; }
        public int? ItemSupplier_MinOrderQty { get; set; }
        public bool ItemSupplier_OrderOnlyPackageUnits { get; set; }
        public bool ItemSupplier_IsPreferredSupplier { get; set; }
        public string ItemSupplier_SKU { get; set; }
        public int? ItemSupplier_SupplierDeliveryTime { get; set; }
        public decimal? ItemSupplier_SupplierPricePerPackageUnit { get; set; }
        public decimal? ItemSupplier_SupplierPrice { get; set; }
        public DateTime? ItemSupplier_SupplierPriceUpdateDate { get; set; }
        public int? ItemSupplier_TotalDeliveryTime { get; set; }

        /// <summary>
        /// Supplier_ fields copy the supplier record itself: identity, contact and address data,
        /// currency, language, lock state and delivery defaults; most flags are nullable bools.
        /// </summary>
        public int Supplier_Id { get; set; }
        public string Supplier_AccountingCode { get; set; }
        public bool? Supplier_CanDoDirectFulfillment { get; set; }
        public int? Supplier_ContactId { get; set; }
        public int Supplier_CurrencyId { get; set; }
        public string Supplier_CustomerNumber { get; set; }
        public int? Supplier_DefaultDeliveryDays { get; set; }
        public bool? Supplier_IsDisabled { get; set; }
        public string Supplier_eMailSupplOrder { get; set; }
        public string Supplier_HomePageUrl { get; set; }
        public int? Supplier_LanguageId { get; set; }
        public int? Supplier_LatestDiscountUsed { get; set; }
        /// <summary>
        /// Lock state spans three fields: this flag, the locking user's id and a reason text.
        /// </summary>
        public bool? Supplier_IsLocked { get; set; }
        public int? Supplier_LockedByUserId { get; set; }
        public string Supplier_LockedReason { get; set; }
        public string Supplier_MailBox { get; set; }
        public string Supplier_Address { get; set; }
        public string Supplier_Anrede { get; set; }
        public string Supplier_City { get; set; }
        public string Supplier_Name2 { get; set; }
        public string Supplier_Phone1 { get; set; }
        public string Supplier_Phone2 { get; set; }
        public string Supplier_Comment { get; set; }
        public string Supplier_CountryCode { get; set; }
        public string Supplier_FaxNr { get; set; }
        public string Supplier_Group { get; set; }
        public string Supplier_Number { get; set; }
        public string Supplier_Name { get; set; }
        public string Supplier_NameAndNumber { get; set; }
        public string Supplier_NameExt { get; set; }
        public string Supplier_Zip { get; set; }
        public int? Supplier_TotalDeliveryTime { get; set; }

        /// <summary>
        /// Location_ fields give stock figures for a single location, identified by a string id;
        /// all quantities are nullable.
        /// </summary>
        public string Location_Id { get; set; }
        public int? Location_Quantity { get; set; }
        public int? Location_MinStockQty { get; set; }
        public int? Location_SafetyStock { get; set; }
        public int? Location_TargetStock { get; set; }

        /// <summary>
        /// Tags and category are flat strings here, whereas ItemInfoDto exposes tags as a sequence
        /// of strings.
        /// </summary>
        public string Item_Tags { get; set; }
        public string Item_Category { get; set; }
    }
}
