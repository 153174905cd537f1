using velnovio.Infrastructure.Common.Standard.Enums.Delivery;
using velnovio.Infrastructure.Common.Standard.Extensions;
using System;

namespace velnovio.Infrastructure.Common.Standard.Dtos.Delivery
{
    /// <summary>
    /// Detailed object that is used in delivery details page TOTAL view
    /// </summary>
    public class DeliveryItemDto
    {
        /// <summary>
        /// Row identifier
        ///
        /// Block 1
        ///   - ItemId
        ///   - ItemName
        ///   - ItemNr
        ///   - ManufacturerNr
        ///
        /// Block 2
        ///   - SupplierCode
        ///   - Barcode
        ///   - IsBundle
        ///   - SupplierOrderId
        ///   - SupplierOrderInternalNumber
        ///   
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Item key; Id above is the row id.
        /// </summary>
        public int ItemId { get; set; }

        public string ItemName { get; set; }
        /// <summary>
        /// Quantity of Items delivered from supplier
        /// </summary>
        public decimal DeliveredQuantity { get; set; }

        /// <summary>
        /// Quantity of Items Ordered from supplier
        /// </summary>
        public decimal OrderedQuantity { get; set; }

        /// <summary>
        /// Id of Supplier Order from database
        /// </summary>
        public int? OrderLineId { get; set; }

        /// <summary>
        /// Price of 1 Piece (Stuck Pretis) provided by supplier
        /// </summary>
        public decimal SupplierPrice { get; set; }

        /// <summary>
        /// Discount provided by supplier
        /// </summary>
        public decimal Discount { get; set; }

        /// <summary>
        /// Final price of a single encountered in the delivery
        /// </summary>
        public decimal FinalPrice { get; set; }

        /// <summary>
        /// Date where it was created
        /// </summary>
        public DateTime Created { get; set; }

        /// <summary>
        /// User who performed creation
        /// </summary>
        public string CreatedBy { get; set; }

        /// <summary>
        /// Date where it was updated
        /// </summary>
        public DateTime Updated { get; set; }

        /// <summary>
        /// User who performed last update
        /// </summary>
        public string UpdatedBy { get; set; }

        /// <summary>
        /// Additional discount - relative
        /// </summary>
        public decimal AdditionalDiscount { get; set; }

        /// <summary>
        /// Chosen Mid-Price for Item
        /// </summary>
        public decimal MidPrice { get; set; }

        /// <summary>
        /// Serial Number associated with the item
        /// </summary>
        public string SerialNumber { get; set; }

        /// <summary>
        /// Batch Number associated with the item
        /// </summary>
        public string BatchNumber { get; set; }

        /// <summary>
        /// Date
        /// </summary>
        public DateTime? BestBeforeDate { get; set; }

        /// <summary>
        /// Quantity of items that have been matched
        /// </summary>
        public int? BuyingMatchQuantity { get; set; }

        /// <summary>
        /// Tag values are passed through without interpretation.
        /// </summary>
        public string AbcTag { get; set; }

        public int? ItemTags { get; set; }

        /// <summary>
        /// Amount of customers that have opened orders including this item
        /// </summary>
        public int? OpenCustomersCountForItem { get; set; }

        /// <summary>
        /// Internal Item code from ERP
        /// </summary>
        public string InternalItemCode { get; set; }

        /// <summary>
        /// Amount of orders that are currently open for this item
        /// </summary>
        public int? OpenOrdersCountForItem { get; set; }

        /// <summary>
        /// Open quantities for this item
        /// </summary>
        public int? OpenQuantitiesForItem { get; set; }

        /// <summary>
        /// Supplier Item Number from the Supplier
        /// </summary>
        public string ItemSupplierNr { get; set; }

        /// <summary>
        /// Code of the Supplier this item is delivered by
        /// </summary>
        public string SupplierCode { get; set; }

        /// <summary>
        /// Barcode associated with the item
        /// </summary>
        public string Barcode { get; set; }

        /// <summary>
        /// Indicates whether the Item is set to be a bundle
        /// </summary>
        public bool IsBundle { get; set; }

        /// <summary>
        /// Id of the Parent Supplier Order
        /// </summary>
        public int SupplierOrderId { get; set; }

        /// <summary>
        /// Supplier Order Internal Number for the given supplier order id
        /// </summary>
        public string SupplierOrderInternalNumber { get; set; }

        /// <summary>
        /// Derived match status, returned as the enum name. It is computed on every read and has no
        /// setter.
        /// </summary>
        public string StatusCode
        {
            get
            {
                // Stays Undefined when nothing is delivered, including a negative quantity.
                var status = DeliveryItemStatus.Undefined;

                // The cast truncates toward zero, so 2.7 delivered compares as 2 and 0.5 as 0,
                // which gives Undefined.
                var deliveredQuantity = (int)DeliveredQuantity;

                if (deliveredQuantity > 0)
                {
                    // A null match quantity is replaced by whatever ToValueOrDefault returns.
                    var toMatch = NullableExtension.ToValueOrDefault(BuyingMatchQuantity);
                    // Example: 5 delivered and 5 matched gives Matched.
                    if (deliveredQuantity == toMatch)
                    {
                        status = DeliveryItemStatus.Matched;
                    }

                    // Example: 5 delivered and 3 matched gives PartiallyMatched.
                    if (deliveredQuantity > toMatch)
                    {
                        status = DeliveryItemStatus.PartiallyMatched;
                    }

                    // Checked last so that it overrides the line above: 5 delivered and 0 matched
                    // gives NotMatched. When more is matched than delivered, for example 5 and 7,
                    // no branch applies and the result is Undefined.
                    if (toMatch == 0)
                    {
                        status = DeliveryItemStatus.NotMatched;
                    }
                }

                return status.ToString();
            }
        }

        /// <summary>
        /// Uses the untruncated quantity, for example 2.5 × 4.00 = 10.00.
        /// </summary>
        public decimal TotalPrice => DeliveredQuantity * FinalPrice;
    }
}
