/*
 * Shared state for one bin inventory run: the bin, the current barcode, item and quantity, and the
 * bin's current contents, passed between the bin inventory pages.
 */
using System.Collections.Generic;
using velnovio.Infrastructure.Common.Standard.Dtos.Bins;
using velnovio.MobileShared.Models.Common;

namespace velnovio.Mobile.Features.BinInventory {
    public class BinInventoryProcessModel : ScannedItemsModelBase, IMapToScannedItemModel {
        private ItemInfoModel _itemInfo;

        public BinDto Bin { get; set; }
        public string Barcode { get; set; }
        public ItemInfoModel ItemInfo {
            get => _itemInfo;
            set {
                _itemInfo = value;
                // Only ItemInfo raises a change notification; the other properties are plain
                // auto-properties.
                OnPropertyChanged(nameof(ItemInfo));
            }
        }
        public int Quantity { get; set; }
        public ICollection<BinItemQuantityResultDto> ItemsCurrentlyInBin { get; set; }
    }
}
