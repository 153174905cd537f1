/*
 * Pairs a supplier order's fixed id and display texts with a selection flag that notifies bindings
 * when the user ticks or unticks the order.
 */
using velnovio.MobileShared.Core;

namespace velnovio.MobileShared.Models.Delivery
{
    /// <summary>
    /// An open supplier order the user can tick to create a delivery from.
    /// </summary>
    public class DeliverySupplierOrderModel : NotifyPropertyChangedBase
    {
        private bool _isSelected;

        public DeliverySupplierOrderModel(int id, string displayName, string displayInfo, bool isSelected)
        {
            Id = id;
            DisplayName = displayName;
            DisplayInfo = displayInfo;
            // The initial state is set on the field, so constructing the model raises no
            // PropertyChanged.
            _isSelected = isSelected;
        }

        public int Id { get; }

        public string DisplayName { get; }

        public string DisplayInfo { get; }

        public bool IsSelected
        {
            get => _isSelected;
            set
            {
                // Notifies on every set, whether or not the value changed.
                _isSelected = value;
                OnPropertyChanged();
            }
        }
    }
}
