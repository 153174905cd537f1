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
