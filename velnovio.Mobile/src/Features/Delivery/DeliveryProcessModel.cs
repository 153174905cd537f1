/*
 * Holds the state that the delivery pages pass to each other while a delivery is received:
 * supplier data, delivery lines, the last scanned item with its quantity and target bin, and the
 * scanned-item list inherited from ScannedItemsModelBase. The delivery type is fixed at
 * construction and decides IsOnDemand and the title. Properties that screens bind to raise change
 * notifications, while the plain auto-properties and ItemSpecialInfo do not.
 */
using System.Collections.Generic;
using velnovio.Infrastructure.Common.Standard.Dtos.Delivery;
using velnovio.Infrastructure.Common.Standard.Dtos.Supplier;
using velnovio.Infrastructure.Common.Standard.Extensions;
using velnovio.MobileShared.Enums;
using velnovio.MobileShared.Models.Common;
using velnovio.MobileShared.Models.Delivery;
using velnovio.MobileShared.Resources;

namespace velnovio.Mobile.Features.Delivery
{
    public class DeliveryProcessModel : ScannedItemsModelBase, IMapToScannedItemModel
    {
        private ItemInfoModel _itemInfo;
        private bool _documentNrEditable;
        private DeliveryDetailDto _deliveryDetail;
        private string _title;
        private int? _deliveryDocumentNr;
        private List<ItemSpecialInfoDto> _itemSpecialInfo;

        /// <summary>
        /// Title and IsOnDemand follow directly from the delivery type, and the document number
        /// starts out editable.
        /// </summary>
        public DeliveryProcessModel(DeliveryType deliveryType)
        {
            DeliveryType = deliveryType;
            IsOnDemand = deliveryType == DeliveryType.OnDemandDelivery;
            Title = IsOnDemand ? VelnovioMobileResource.OnDemandDelivery_Name : VelnovioMobileResource.Delivery_Name;
            DocumentNrEditable = true;
        }

        public DeliveryDetailDto DeliveryDetail
        {
            get => _deliveryDetail;
            set
            {
                _deliveryDetail = value;
                OnPropertyChanged(nameof(DeliveryDetail));
                // The assigned detail must be non-null, since its DeliveryNumber is copied into
                // DeliveryDocumentNr, which raises its own notification.
                DeliveryDocumentNr = value.DeliveryNumber;
            }
        }

        /// <summary>
        /// Special info for the current item; it is replaced without a change notification.
        /// </summary>
        public List<ItemSpecialInfoDto> ItemSpecialInfo
        {
            get => _itemSpecialInfo;
            set => _itemSpecialInfo = value;
        }

        public int? DeliveryDocumentNr
        {
            get => _deliveryDocumentNr;
            set
            {
                _deliveryDocumentNr = value;
                OnPropertyChanged(nameof(DeliveryDocumentNr));
            }
        }

        public ItemInfoModel ItemInfo
        {
            get => _itemInfo;
            set
            {
                _itemInfo = value;
                OnPropertyChanged(nameof(ItemInfo));
            }
        }

        /// <summary>
        /// Quantity for the item being added and the bin name chosen for submission; view models
        /// reset both between scans.
        /// </summary>
        public int Quantity { get; set; }

        public string BinName { get; set; }

        public bool DocumentNrEditable
        {
            get => _documentNrEditable;
            set
            {
                _documentNrEditable = value;
                OnPropertyChanged(nameof(DocumentNrEditable));
            }
        }

        public IEnumerable<DeliveryItemDto> DeliveryLines { get; set; }
        public IEnumerable<SupplierDto> AllSuppliers { get; set; }
        public IList<DeliverySupplierOrderModel> DeliverySupplierOrders { get; set; }
        public SupplierDto SelectedSupplier { get; set; }

        public DeliveryType DeliveryType { get; }

        public bool IsOnDemand { get; }

        public string Title
        {
            get => _title;
            private set
            {
                _title = value;
                OnPropertyChanged(nameof(Title));
            }
        }

        /// <summary>
        /// True only when the inherited scanned-item list has at least one entry.
        /// </summary>
        public bool CanSubmitScannedItems() => !base.ScannedItems.IsNullOrEmpty();
    }
}
