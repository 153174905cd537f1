/*
 * Holds the state shared across the item inventory steps: the scanned bin, barcode and item, the
 * entered quantity, the bin's current contents, and flags that steer navigation and picking.
 */
using System.Collections.Generic;
using velnovio.Infrastructure.Common.Standard.Dtos.Bins;
using velnovio.Mobile.Features.Common.Picklist;
using velnovio.Mobile.Features.Common.Search;
using velnovio.MobileShared.Models;
using velnovio.MobileShared.Models.Common;

namespace velnovio.Mobile.Features.ItemInventory
{
    public class ItemInventoryProcessModel : IMapToScannedItemModel, ISearchableItemProcessModel
    {
        public BinDto Bin { get; set; }
        public string Barcode { get; set; }
        public ItemInfoModel ItemInfo { get; set; }
        public int Quantity { get; set; }
        /// <summary>
        /// May be null; the quantity view model then treats the item's current quantity as zero.
        /// </summary>
        public ICollection<BinItemQuantityResultDto> ItemsCurrentlyInBin { get; set; }
        public bool ReturnToStockShortagesFlag { get; set; }
        public PicklistProcessModel Picklist { get; set; }
        public bool PickFromAnotherBin { get; set; }
    }
}
