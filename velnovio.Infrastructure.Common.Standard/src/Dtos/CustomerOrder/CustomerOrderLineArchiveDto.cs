/*
 * Archived order line with quantity, gross and net prices before and after discount, supplier and
 * location data, and optional batch and best-before values. The discounts are nullable, while the
 * prices, Vat, ShipCost and SupplierPrice are plain decimals.
 */
using System;

namespace velnovio.Infrastructure.Common.Standard.Dtos.CustomerOrder
{
    public class CustomerOrderLineArchiveDto
    {
        public int Id { get; set; }

        public DateTime? RecordCreatedOn { get; set; }

        public DateTime? RecordModifiedOn { get; set; }

        public int Qty { get; set; }

        public string ItemName { get; set; }

        /// <summary>
        /// DiscountAmount and DiscountPercent are kept separately, and this type does not compute
        /// FinalPriceGross or FinalPriceNet from them.
        /// </summary>
        public decimal? DiscountAmount { get; set; }

        public decimal? DiscountPercent { get; set; }

        public decimal PriceGross { get; set; }

        public decimal PriceNet { get; set; }

        public decimal FinalPriceGross { get; set; }

        public decimal FinalPriceNet { get; set; }

        public decimal Vat { get; set; }

        public string SupplierCode { get; set; }

        public decimal SupplierPrice { get; set; }

        public string ItemCode { get; set; }

        public int OrderNr { get; set; }

        public string ExternalOrderNr { get; set; }

        public string Status { get; set; }

        public string LocationCode { get; set; }

        public string LastOrderedLocationCode { get; set; }

        public decimal ShipCost { get; set; }

        public string Currency { get; set; }

        public string ShopCode { get; set; }

        public string ItemNote { get; set; }

        public string UpdateEmployee { get; set; }

        public string CreateEmployee { get; set; }

        public string SerialNumber { get; set; }

        public string OrderMS { get; set; }

        public string Source { get; set; }

        public string OrderlineType { get; set; }
        public int? WaitDays { get; set; }

        public string ItemNrExternal { get; set; }
        /// <summary>
        /// OrderlineKey is nullable alongside the required Id, and WaitDays is an int? here whereas
        /// BoxDto holds WaitDays as a short?.
        /// </summary>
        public int? OrderlineKey { get; set; }
        /// <summary>
        /// BestBeforeDate and BatchNumber are the same pair that PicklistItemResultDto feeds into
        /// its InventoryKey; either may be null.
        /// </summary>
        public DateTime? BestBeforeDate { get; set; }
        public string BatchNumber { get; set; }
    }
}
