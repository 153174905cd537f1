/*
 * Describes one item during picking: identity, names, barcodes, tags and images, plus the serial,
 * batch and best-before values of a specific unit. It also carries picklist status, quantity, item
 * type and bundle membership.
 */
using System;
using System.Collections.Generic;
using velnovio.Infrastructure.Common.Standard.Dtos.Core;
using velnovio.Infrastructure.Common.Standard.Enums;
using velnovio.Infrastructure.Common.Standard.ValueObjects;

namespace velnovio.Infrastructure.Common.Standard.Dtos.Items
{
    public class ItemInfoDto
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// Explicitly false, matching bool's default, so an item is inactive until set.
        /// </summary>
        public bool Active { get; set; } = false;
        public string ItemNameWithNumber { get; set; }
        public IEnumerable<ItemCode> Barcodes { get; set; }
        public IEnumerable<string> Tags { get; set; }
        public string ImageUrl { get; set; }
        public string ImageUrlSmall { get; set; }
        public string SerialNumber { get; set; }
        public string BatchNumber { get; set; }
        public DateTime? BestBefore { get; set; }
        public string ItemNumberInternal { get; set; }
        public string ItemNumberSupplier { get; set; }
        public string ShopItemNumber { get; set; }

        /// <summary>
        /// Built anew on every read from Id, SerialNumber, BatchNumber and BestBefore, so changing
        /// any of them changes the key.
        /// </summary>
        public InventoryKey InventoryKey => new InventoryKey(Id, SerialNumber, BatchNumber, BestBefore);
        public PicklistItemPickingStatus PickedStatus { get; set; }
        public int PicklistId { get; set; }
        public int Quantity { get; set; }

        public ItemTypeEnum Type { get; set; }

        public bool IsPartOfBundle { get; set; }
    }
}
