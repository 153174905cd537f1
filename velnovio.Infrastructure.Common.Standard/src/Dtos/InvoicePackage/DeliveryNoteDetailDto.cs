/*
 * Describes one item line of a delivery note within an invoice package: quantity, name, EAN, note,
 * serial and batch data, customs details and item numbers from shop, supplier and internal
 * records.
 */
using System;

namespace velnovio.Infrastructure.Common.Standard.Dtos.InvoicePackage
{
    public class DeliveryNoteDetailDto
    {
        public int Id { get; set; }
        public int InvoicePackageId { get; set; }
        public int PackageItemQuantity { get; set; }
        public string ItemName { get; set; }
        public string Ean { get; set; }
        public string ItemNote { get; set; }
        public string SerialNumber { get; set; }
        public string BatchNumber { get; set; }
        /// <summary>
        /// A non-nullable DateTime, so an item without a best-before date holds DateTime.MinValue,
        /// unlike the nullable date in the not-delivered report row.
        /// </summary>
        public DateTime BestBeforeDate { get; set; }
        public string ShopItemNumber { get; set; }
        public string CustomsTariffNumber { get; set; }
        public string CustomsTariffText { get; set; }
        public string CustomsCountryOfOrigin { get; set; }
        public string SupplierItemNumber { get; set; }
        public string InternalItemNumber { get; set; }
    }
}
