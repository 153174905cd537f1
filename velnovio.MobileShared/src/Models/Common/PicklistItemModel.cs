/*
 * Represents one picklist line: the item, quantities to pick and picked, bin, box, inventory key,
 * and order and picklist ids. Box is the only property that raises change notifications. DeepClone
 * copies the line through a Newtonsoft JSON round trip.
 */
using velnovio.Infrastructure.Common.Standard.Dtos.Bins;
using velnovio.Infrastructure.Common.Standard.Dtos.Core;
using velnovio.MobileShared.Core;
using velnovio.MobileShared.Resources;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace velnovio.MobileShared.Models.Common
{
    public class PicklistItemModel : NotifyPropertyChangedBase
    {
        private BoxModel _box;
        private InventoryKey _inventoryKey;
        /// <summary>
        /// A public field, not a property, so it never raises notifications. Newtonsoft still
        /// serializes public fields by default, so DeepClone copies it.
        /// </summary>
        public PicklistItemPickingStatus PickedStatus;

        public ItemInfoModel ItemInfo { get; set; }

        public int QuantityToPick { get; set; }
        public int QuantityPicked { get; set; }
        public BinModel Bin { get; set; }
        public bool InMultipleBins { get; set; }

        /// <summary>
        /// Starts as an empty list so the value can be enumerated without a null check until
        /// something assigns null.
        /// </summary>
        public IEnumerable<BinItemQuantityResultDto> CurrentItemBinStockInformation { get; set; } =
            new List<BinItemQuantityResultDto>();

        public BoxModel Box
        {
            get => _box;
            set
            {
                // Assigning the current value again skips the notification.
                if (value == _box)
                    return;
                _box = value;
                OnPropertyChanged();
            }
        }

        public int OrderlineId { get; set; }

        public bool Deleted { get; set; }

        public int? FromBox { get; set; }

        public int? ToBox { get; set; }

        public InventoryKey InventoryKey
        {
            get => _inventoryKey;
            set => _inventoryKey = value;
        }

        public int? OrdersOnPicklist { get; set; }
        public int PicklistId { get; set; }

        /// <summary>
        /// A copy that shares no objects with this line, e.g. for the part split off an order line.
        /// </summary>
        public PicklistItemModel DeepClone()
        {
            // Only what Newtonsoft can write and read back is copied, which here means the public
            // settable properties and the public field. The private backing fields are restored
            // through the Box and InventoryKey setters, so the clone's Box setter runs during
            // deserialization.
            return JsonConvert.DeserializeObject<PicklistItemModel>(JsonConvert.SerializeObject(this));
        }
    }
}
