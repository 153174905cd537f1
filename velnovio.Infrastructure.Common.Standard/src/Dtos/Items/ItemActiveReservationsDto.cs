/*
 * One active reservation of an item by an order line. It holds order status, number and date,
 * reserved quantities, available stock overall and for that line, items on an active picklist with
 * the optional picklist number, and the location id.
 */
using System;

namespace velnovio.Infrastructure.Common.Standard.Dtos.Items
{
    public class ItemActiveReservationsDto
    {
        public int OrderLineKey { get; set; }
        public string Status { get; set; }
        public Int32 OrderNr { get; set; }
        public DateTime? OrderDate { get; set; }
        public Int32 Qty { get; set; }
        public Int32 Quantity { get; set; }
        public Int32 TotalResQty { get; set; }
        public Int32 AvailStockForOrderline { get; set; }
        public Int32 AvailStock { get; set; }
        public Int32? PLnumber { get; set; }
        public Int32 ItemsOnActivePicklist { get; set; }
        public string LocationID { get; set; }
    }
}
