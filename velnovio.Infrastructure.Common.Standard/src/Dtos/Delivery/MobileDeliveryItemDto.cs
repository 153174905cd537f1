/*
 * Describes one delivered item: item id and name, supplier code, quantity, serial and batch
 * numbers, and an optional best-before date.
 */
using System;

namespace velnovio.Infrastructure.Common.Standard.Dtos.Delivery
{
    public class MobileDeliveryItemDto
    {
        public int ItemId { get; set; }

        public string ItemName { get; set; }

        public string SupplierCode { get; set; }
        
        /// <summary>
        /// An int here, unlike the decimal DeliveredQuantity on DeliveryItemDto.
        /// </summary>
        public int DeliveredQuantity { get; set; }
        
        public string SerialNumber { get; set; }
        
        public string BatchNumber { get; set; }
        
        public DateTime? BestBeforeDate { get; set; }
    }
}
