/*
 * Bundles a location id, a bin name, a reason and a sequence of mobile delivery items, all set
 * through the constructor.
 */
using System.Collections.Generic;

namespace velnovio.Infrastructure.Common.Standard.Dtos.Delivery
{
    public class DeliveryItemsPutDto
    {
        /// <summary>
        /// Stores each argument as given, null included; the item sequence is kept by reference,
        /// not copied.
        /// </summary>
        public DeliveryItemsPutDto(string locationId, string binName, IEnumerable<MobileDeliveryItemDto> items, string reason)
        {
            LocationId = locationId;
            BinName = binName;
            Items = items;
            Reason = reason;
        }

        public string LocationId { get; set; }

        public string BinName { get; set; }

        public string Reason { get; set; }

        public IEnumerable<MobileDeliveryItemDto> Items { get; set; }
    }
}
