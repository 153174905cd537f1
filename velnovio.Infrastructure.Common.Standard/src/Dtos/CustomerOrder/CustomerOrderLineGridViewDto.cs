/*
 * Grid row for one customer order line that joins line pricing and discounts with stock counts per
 * location and across all locations, plus supplier, shipping, picklist, batch and tag data. Each
 * value is an independent settable property; nothing in the type computes one from another. Most
 * numeric fields are nullable, so a missing count reads as null rather than 0.
 */
using System;

namespace velnovio.Infrastructure.Common.Standard.Dtos.CustomerOrder
{
    public class CustomerOrderLineGridViewDto
    {
        public int Id { get; set; }

        public int OrderNr { get; set; }

        public string ItemNrInt { get; set; }

        public int ItemKey { get; set; }

        public string Status { get; set; }

        /// <summary>
        /// BundleHasMultipleStatuses and Detail are plain bools that default to false.
        /// </summary>
        public bool BundleHasMultipleStatuses { get; set; }

        public string ItemCode { get; set; }

        public string ItemName { get; set; }

        public decimal PriceGross { get; set; }

        public decimal PriceNet { get; set; }

        public decimal? SupplierPrice { get; set; }

        public decimal? Vat { get; set; }

        public decimal? DiscountAmount { get; set; }

        public decimal? DiscountPercent { get; set; }

        /// <summary>
        /// Qty is a non-nullable int, unlike the nullable amounts around it.
        /// </summary>
        public int Qty { get; set; }

        public bool Detail { get; set; }

        public decimal? OrderLineAmount { get; set; }

        public decimal? OrderLineAmountNet { get; set; }

        /// <summary>
        /// Backing field for FullPrice; the getter and setter pass straight through it, so
        /// FullPrice behaves like the auto-properties around it.
        /// </summary>
        private decimal? _fullPrice;

        public decimal? FullPrice
        {
            get => _fullPrice;
            set => _fullPrice = value;
        }


        public decimal? FullPriceNet { get; set; }

        /// <summary>
        /// The stock figures below come in a per-location set and an all-locations set, each with a
        /// total, available, available with reservation, and available for this order line. When
        /// mapping by name, note the singular Location in StockAllLocationAvailableReservation.
        /// </summary>
        public int? MinStockQty { get; set; }

        public int? LocationStock { get; set; }

        public int? LocationStockAvailable { get; set; }

        public int? LocationStockAvailableReservation { get; set; }

        public int? LocationStockAvailableForOrderline { get; set; }

        public int? StockAllLocations { get; set; }

        public int? StockAllLocationsAvailable { get; set; }

        public int? StockAllLocationAvailableReservation { get; set; }

        public int? StockAllLocationsAvailableForOrderline { get; set; }

        public int? HalQuantity { get; set; }

        public int? TotalReservationQuantityForOrderline { get; set; }

        public int? OpenPurchaseOrders { get; set; }

        public string SupplierCode { get; set; }

        public string SupplierItemNr { get; set; }

        public string LocationCode { get; set; }

        public DateTime? OrderDate { get; set; }

        public int? BoxNumber { get; set; }

        public DateTime? ConfDate { get; set; }

        public DateTime? ShipDate { get; set; }

        public string ItemNote { get; set; }

        public string SerialNumber { get; set; }

        public string DirectFulfillmentType { get; set; }

        public string DirectFulfillmentTrackingId { get; set; }

        public DateTime? DirectFulfillmentShipDate { get; set; }

        public DateTime? EstimatedDeliveryDate { get; set; }

        public string BuyingNote { get; set; }

        public decimal? PricePerUnit { get; set; }

        public int? Weight { get; set; }

        /// <summary>
        /// OnPicklist is a string while PicklistNumber is a nullable int, and each is set on its
        /// own.
        /// </summary>
        public string OnPicklist { get; set; }

        public int? PicklistNumber { get; set; }

        public string BatchNumber { get; set; }

        public DateTime? BestBeforeDate { get; set; }

        /// <summary>
        /// The tag fields are nullable ints, not bools, so a tag can be unset (null) as well as
        /// hold a number.
        /// </summary>
        public int? TagPersonalizedItem { get; set; }

        public int? TagSerialNumber { get; set; }

        public int? ClassATag { get; set; }

        public int? ClassBTag { get; set; }

        public int? ClassCTag { get; set; }

        public int? TagBatchNumber { get; set; }

        public int? TagBestBeforeDate { get; set; }

        public int? AtlasDataTag { get; set; }
    }
}
