/*
 * One item recorded against a box, tying BoxRef to order, picklist and item data along with the
 * scan time and ScannedBy value.
 */
using System;

namespace velnovio.Infrastructure.Common.Standard.Dtos.Box
{
    public class BoxItemDto
    {
        public int BoxItemKey { get; set; }

        public int BoxRef { get; set; }

        public DateTime? ScannedOn { get; set; }

        public string ScannedBy { get; set; }

        public int OrderNr { get; set; }

        public string ExternalOrderNr { get; set; }

        public int PicklistNumber { get; set; }

        public string ItemName { get; set; }

        /// <summary>
        /// ItemQuantity and MeasuredWeight are nullable, whereas ItemGrossPrice, OrderNr,
        /// PicklistNumber and ItemId read 0 when unset.
        /// </summary>
        public int? ItemQuantity { get; set; }

        public decimal ItemGrossPrice { get; set; }

        public string ItemBarcode { get; set; }

        public DateTime? OrderDate { get; set; }

        public int? MeasuredWeight { get; set; }

        public string OrderCurrency { get; set; }

        public int ItemId { get; set; }
    }
}
