/*
 * Holds one bin's display data. Only IsSelected raises PropertyChanged, so changes to the other
 * properties after binding do not reach the view.
 */
using velnovio.MobileShared.Core;

namespace velnovio.MobileShared.Models.Common
{
    /// <summary>
    /// A bin as listed to the user (suggested bins, bins holding an item).
    /// </summary>
    public class BinModel : NotifyPropertyChangedBase
    {
        private bool _isSelected;

        public int? Id { get; set; }
        public string Name { get; set; }
        public string Group { get; set; }
        public int? Quantity { get; set; }
        public int? SortNumber { get; set; }
        public string LocationCode { get; set; }
        public System.DateTime? LastInventoryDate { get; set; }
        public bool HasItems { get; set; }
        /// <summary>
        /// Derived from HasItems and raises no change of its own.
        /// </summary>
        public bool EmptyBin => !HasItems;
        public bool HasRequestedQuantity { get; set; }

        public bool IsSelected
        {
            get => _isSelected;
            set
            {
                _isSelected = value;
                // Notifies even when the value is unchanged.
                OnPropertyChanged();
            }
        }
    }
}
