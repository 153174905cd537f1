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
        protected ScannedItemsModelBase()
        {
            ScannedItems.CollectionChanged += (sender, args) => OnPropertyChanged(nameof(ScannedItemsTotal));
        }

        public ObservableCollection<ScannedItemModel> ScannedItems { get; } = new ObservableCollection<ScannedItemModel>();

        public int ScannedItemsTotal => ScannedItems.Sum(x => x.Quantity);

        /// <summary>
        /// An item with the same key (and source bin) as a listed one adds to its quantity.
        /// </summary>
        public void AddScannedItem(ScannedItemModel scannedItem)
        {
            var listed = ScannedItems.FirstOrDefault(x => x.Key == scannedItem.Key && x.SourceBinKey == scannedItem.SourceBinKey);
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
