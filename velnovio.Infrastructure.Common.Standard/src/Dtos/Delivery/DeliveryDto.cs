/*
 * Describes a delivery: its ids and number, status, supplier, supplier orders, comment, invoice
 * code, dates with the user who created or updated it, location and lock state.
 */
using velnovio.Infrastructure.Common.Standard.Enums;
using System;
using System.Collections.Generic;

namespace velnovio.Infrastructure.Common.Standard.Dtos.Delivery
{
    public class DeliveryDto
    {
        public int Id { get; set; }
        /// <summary>
        /// Nullable int, so an unset delivery number is null rather than zero.
        /// </summary>
        public int? DeliveryNumber { get; set; }
        public DeliveryStatusEnum Status { get; set; }
        public string SupplierCode { get; set; }
        public string SupplierName { get; set; }
        public int? SupplierId { get; set; }
        public IEnumerable<string> SupplierOrders { get; set; }
        public string Comment { get; set; }
        public string SupplierInvoiceCode { get; set; }
        public DateTime? DeliveryDate { get; set; }
        public DateTime? Updated { get; set; }
        public string UpdatedBy { get; set; }
        public DateTime? Created { get; set; }
        public string CreatedBy { get; set; }
        public string LocationCode { get; set; }
        public bool IsLocked { get; set; }
        /// <summary>
        /// A separate string next to IsLocked; nothing here keeps the flag and this value
        /// consistent.
        /// </summary>
        public string IsLockedBy { get; set; }
        /// <summary>
        /// Nullable bool, so it has three states: true, false and unset.
        /// </summary>
        public bool? WasReopened { get; set; }

    }
}
