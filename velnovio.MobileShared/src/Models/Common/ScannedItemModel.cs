using velnovio.Infrastructure.Common.Standard.Dtos.Core;
using velnovio.MobileShared.Core;

namespace velnovio.MobileShared.Models.Common
{
    /// <summary>
    /// An item scanned in a list process and not yet booked.
    /// </summary>
    public class ScannedItemModel : NotifyPropertyChangedBase
    {
        private int _quantity;
        private string _lastProcessingError;

        public string Name { get; set; }
        public string ImageUrl { get; set; }
        public InventoryKey Key { get; set; }
        public InventoryKey SourceBinKey { get; set; }
        public bool HasBatchManagementInformation { get; set; }

        /// <summary>
        /// The same scanned item: same key and source bin, as AddScannedItem merges them (a booked
        /// item is found again from the request the server echoes).
        /// </summary>
        public static bool operator ==(ScannedItemModel left, ScannedItemModel right) =>
            ReferenceEquals(left, right) || left is not null && right is not null && left.Key == right.Key && left.SourceBinKey == right.SourceBinKey;

        public static bool operator !=(ScannedItemModel left, ScannedItemModel right) => !(left == right);

        public int Quantity
        {
            get => _quantity;
            set
            {
                _quantity = value;
                OnPropertyChanged();
            }
        }

        public string LastProcessingError
        {
            get => _lastProcessingError;
            set
            {
                _lastProcessingError = value;
                OnPropertyChanged();
            }
        }
    }
}
