/*
 * Holds the state carried through the relocate flow: source and destination bins, the current
 * item, quantities, and the scanned items inherited from ScannedItemsModelBase. The setters of
 * SourceBin, ItemInfo, DefaultSourceBinEnabled and ShouldDisplaySuggestedBins raise property
 * change notifications. The remaining properties are plain auto-properties that notify nothing.
 */
using System.Collections.Generic;
using System.Linq;
using velnovio.Infrastructure.Common.Standard.Dtos.Bins;
using velnovio.Infrastructure.Common.Standard.Dtos.Core;
using velnovio.Mobile.Features.Common.BasicStockOperations;
using velnovio.Mobile.Features.Common.Search;
using velnovio.MobileShared.Models.Common;

namespace velnovio.Mobile.Features.Relocate
{
    public class RelocateProcessModel : ScannedItemsModelBase, IBasicStockOperationProcessModel, ISearchableItemProcessModel
    {
        private string _sourceBin;
        private InventoryKey _sourceBinItemKey;
        private ItemInfoModel _itemInfo;
        private bool _defaultSourceBinEnabled;
        private bool _shouldDisplaySuggestedBins;

        public RelocateProcessModel(string defaultSourceBin)
        {
            // A null or empty default bin leaves SourceBin unset and the default-bin mode off.
            if (!string.IsNullOrEmpty(defaultSourceBin))
            {
                SourceBin = defaultSourceBin;
                DefaultSourceBinEnabled = true;
            }
        }

        public string SourceBin
        {
            get { return _sourceBin; }
            set
            {
                _sourceBin = value;
                OnPropertyChanged(nameof(SourceBin));
            }
        }

        public int Quantity { get; set; }

        public int QuantityInBin { get; set; }

        public ItemInfoModel ItemInfo 
        {
            get { return _itemInfo; }
            set
            {
                _itemInfo = value;
                OnPropertyChanged(nameof(ItemInfo));
            }
        }

        public string DestinationBin { get; set; }

        public string ItemBarcode { get; set; }

        public IEnumerable<BinItemQuantityResultDto> CurrentBinItemData { get; set; }

        /// <summary>
        /// Key for retrieving item from source bin
        /// </summary>
        public InventoryKey SourceBinItemKey
        {
            // Built on first read from ItemInfo and then cached. ItemInfo, including its
            // BatchNumber and BestBeforeDate values, must be set before the first read. A later
            // change to ItemInfo does not update the key unless the setter replaces it.
            get { return _sourceBinItemKey ?? (_sourceBinItemKey = new InventoryKey { ItemId = ItemInfo.Id, BatchNumber = ItemInfo.BatchNumber.Value, BestBeforeDate = ItemInfo.BestBeforeDate.Value }); }
            set { _sourceBinItemKey = value; }
        }

        public bool DefaultSourceBinEnabled
        {
            get { return _defaultSourceBinEnabled; }
            set 
            { 
                _defaultSourceBinEnabled = value;
                OnPropertyChanged(nameof(DefaultSourceBinEnabled));
            }
        }

        public bool ShouldDisplaySuggestedBins
        {
            get { return _shouldDisplaySuggestedBins; }
            set
            {
                _shouldDisplaySuggestedBins = value;
                OnPropertyChanged(nameof(ShouldDisplaySuggestedBins));
            }
        }

        /// <summary>
        /// Alias for ItemBarcode; both read and write the same stored value.
        /// </summary>
        public string Barcode { get => ItemBarcode; set => ItemBarcode = value; }
    }
}
