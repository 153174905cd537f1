using System.Collections.ObjectModel;
using System.Linq;
using velnovio.Infrastructure.Common.Standard.Dtos.Core;
using velnovio.MobileShared.Core;

namespace velnovio.MobileShared.Models.Common
{
    /// <summary>
    /// A process that collects scanned items before they are booked together.
    /// </summary>
    public abstract class ScannedItemsModelBase : NotifyPropertyChangedBase
    {
        private ScannedItemModel _lastScannedItem;

        protected ScannedItemsModelBase()
        {
            ScannedItems.CollectionChanged += (sender, args) =>
            {
                // Removing the last scanned item (or clearing the list) tells the scanning page to start over.
                if (_lastScannedItem != null && !ScannedItems.Contains(_lastScannedItem))
                {
                    LastScannedItemRemovedFlag = true;
                }

                OnPropertyChanged(nameof(ScannedItemsTotal));
            };
        }

        public ObservableCollection<ScannedItemModel> ScannedItems { get; } = new ObservableCollection<ScannedItemModel>();

        public int ScannedItemsTotal => ScannedItems.Sum(x => x.Quantity);

        /// <summary>
        /// The number of different items scanned.
        /// </summary>
        public int GetCountOfAllItems => ScannedItems.Select(x => x.Key?.ItemId).Distinct().Count();

        public int GetQuantityOfAllItems => ScannedItemsTotal;

        public int LastScannedItemQuantity => _lastScannedItem?.Quantity ?? 0;

        public int LastScannedItemId => _lastScannedItem?.Key?.ItemId ?? 0;

        /// <summary>
        /// Set when the last scanned item leaves the list; the scanning page clears it once it has started over.
        /// </summary>
        public bool LastScannedItemRemovedFlag { get; set; }

        public void ResetProcessingErrors()
        {
            foreach (var scannedItem in ScannedItems)
            {
                scannedItem.LastProcessingError = null;
            }
        }

        /// <summary>
        /// An item with the same key (and source bin) as a listed one adds to its quantity.
        /// </summary>
        public void AddScannedItem(ScannedItemModel scannedItem)
        {
            var listed = ScannedItems.FirstOrDefault(x => x == scannedItem);
            _lastScannedItem = listed ?? scannedItem;
            LastScannedItemRemovedFlag = false;
            if (listed == null)
            {
                ScannedItems.Add(scannedItem);
                return;
            }

            listed.Quantity += scannedItem.Quantity;
            OnPropertyChanged(nameof(ScannedItemsTotal));
        }

        /// <summary>
        /// The quantity of an item already listed, not yet booked.
        /// </summary>
        public int GetCurrentPendingQuantity(InventoryKey key)
        {
            return ScannedItems.Where(x => x.Key == key).Sum(x => x.Quantity);
        }
    }
}
