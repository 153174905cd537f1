/*
 * One quantity change for an item, identified by id plus optional serial, batch and best-before
 * values, with its own reason text.
 */
using System;

namespace velnovio.Infrastructure.Common.Standard.Dtos.Items
{
    public class ItemQuantityOperationDto
    {
        public int ItemId { get; set; }
        public string SerialNumber { get; set; }
        public string BatchNumber { get; set; }
        public DateTime? BestBeforeDate { get; set; }
        public int Quantity { get; set; }
        public string Reason { get; set; }
    }
}
