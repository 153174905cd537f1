/*
 * Handles one scan in a bin inventory: the user enters a barcode and a quantity, and each accepted
 * item is added to the ScannedItems list of the shared process model. Scanning the bin's own name
 * instead of an item finishes the inventory through the base class. OnContinueValidate looks up
 * the item and sets _hasBinBeenScanned, and OnContinue reads both, so the two must run in that
 * order. A collection-change handler is attached only while the view is visible, and it keeps the
 * quantity label and HasAlreadyScannedItems in step with the list.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using AutoMapper;
using velnovio.Infrastructure.Common.Standard.Extensions;
using velnovio.Mobile.Features.Common.Base;
using velnovio.Mobile.Helpers;
using velnovio.Mobile.Interfaces.Core.Services;
using velnovio.Mobile.Validators;
using velnovio.MobileShared.Core;
using velnovio.MobileShared.Interfaces;
using velnovio.MobileShared.Resources;
using velnovio.MobileShared.Services.Inventory;
using velnovio.MobileShared.Services.Item;
using velnovio.MobileShared.Services.Picklist;
using velnovio.MobileShared.Services.VelnovioSettings;

namespace velnovio.Mobile.Features.BinInventory {
    public class BinInventoryEnterQtyAndBarcodeViewModel : BinInventoryToolbarViewModelBase {
        private readonly IItemService _itemService;
        private readonly IAppSettings _appSettings;
        private readonly IVelnovioSettingsService _settingsService;
        private string _barcode;
        private int? _quantity;
        private MobileShared.Models.Common.ItemInfoModel _itemInfoModel;
        private bool _hasAlreadyScannedItems;
        /// <summary>
        /// Set by OnContinueValidate when the barcode matches the bin name, and read by OnContinue
        /// to choose between finishing and adding an item.
        /// </summary>
        private bool _hasBinBeenScanned;
        private string _quantityText;
        private readonly IMapper _mapper;

        public BinInventoryEnterQtyAndBarcodeViewModel(ICoreMobileServicesFactory coreFactory, 
                                                    IInventoryService binInventory, 
                                                    IItemService itemService, 
                                                    IActivePicklistService activePicklistService,
                                                    IAppSettings appSettings,
                                                    IVelnovioSettingsService settingsService, 
                                                    IMapper mapper) : base(coreFactory, binInventory, activePicklistService) {
            _itemService = itemService;
            _appSettings = appSettings;
            _settingsService = settingsService;
            // Starts from the configured default quantity and the plain quantity label; the label
            // changes once items exist.
            Quantity = _appSettings.DefaultQuantity;
            QuantityText = VelnovioMobileResource.General_Quantity;
            _mapper = mapper;
        }

        private void ScannedItems_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e) {
            SetHasItemBasedElements(ProcessModel.ScannedItems);
        }

        public override void Init(object initData) {
            base.Init(initData);
            SetHasItemBasedElements(ProcessModel.ScannedItems);
        }

        public override void ReverseInit(object returnedData) {
            base.ReverseInit(returnedData);
            ResetModel();
            SetHasItemBasedElements(ProcessModel.ScannedItems);
        }

        /// <summary>
        /// A null list leaves the flag and the label as they are; otherwise an empty list shows
        /// General_Quantity and a non-empty one shows General_QuantityNextItem.
        /// </summary>
        private void SetHasItemBasedElements(System.Collections.IList items) {
            if (items == null) {
                return;
            }

            var hasItems = items.Count > 0;
            HasAlreadyScannedItems = hasItems;
            QuantityText = hasItems ? VelnovioMobileResource.General_QuantityNextItem : VelnovioMobileResource.General_Quantity;
        }

        /// <summary>
        /// Called after ReverseInit and after each added item, so the next scan starts with an
        /// empty barcode, the default quantity and no looked-up item.
        /// </summary>
        private void ResetModel() {
            Barcode = string.Empty;
            Quantity = _appSettings.DefaultQuantity;
            _itemInfoModel = null;
        }
        protected override async Task<ValidationResult> OnContinueValidate() {
            // The comparison ignores case, so scanning "a-01" for bin "A-01" counts as the bin and
            // skips item validation entirely.
            _hasBinBeenScanned = string.Equals(ProcessModel.Bin.Name, Barcode, StringComparison.OrdinalIgnoreCase);
            if (_hasBinBeenScanned) {
                return null;
            }
            
            _itemInfoModel = await _itemService.GetItemInfo(Barcode);

            // The quantity check also takes the items already scanned into account; the item
            // validator runs only when that check returns null.
            var quantityValidation = await ValidationHelper.ValidateQuantityWithScannedItems(_itemInfoModel.Id, Quantity, ProcessModel.ScannedItems, _settingsService);
            return quantityValidation ?? new ItemValidator(_itemInfoModel).Validate();
        }

        protected override void ViewIsAppearing(object sender, EventArgs e) {
            base.ViewIsAppearing(sender, e);
            SetHasItemBasedElements(ProcessModel.ScannedItems);

            // Subscribing here and unsubscribing in ViewIsDisappearing keeps one handler attached
            // per visible period; without the removal, each reappearance would add another
            // handler.
            ProcessModel.ScannedItems.CollectionChanged += ScannedItems_CollectionChanged;
        }

        protected override void ViewIsDisappearing(object sender, EventArgs e) {
            base.ViewIsDisappearing(sender, e);

            ProcessModel.ScannedItems.CollectionChanged -= ScannedItems_CollectionChanged;
        }

        public override async Task OnContinue() {
            if (_hasBinBeenScanned) {
                await FinishInventory();
                return;
            }

            // An item that is not among the bin's current contents is accepted only after the user
            // confirms the warning.
            var itemInCurrentBin = ProcessModel.ItemsCurrentlyInBin.Any(x => x.InventoryKey?.ItemId == _itemInfoModel.Id);
            if (!itemInCurrentBin && !await Core.Alerts.ContinueCancel(string.Empty, VelnovioMobileResource.BinInventory_Messge_ItemNotInBinMessage)) {
                return;
            }

            // The values are copied into ProcessModel because both the batch page and the mapping
            // below take them from there.
            ProcessModel.Quantity = Quantity.Value;
            ProcessModel.ItemInfo = _itemInfoModel;
            ProcessModel.Barcode = Barcode;

            // A batch-managed item is not added here; the batch page receives the process model
            // and this method returns.
            if (await _itemService.ShouldDisplayBatchManagement(_itemInfoModel)) {
                await CoreMethods.PushPageModel<BinInventoryBatchManagementViewModel>(ProcessModel);
                return;
            }

            // AutoMapper builds the scanned item from the process model itself, and the form is
            // then reset for the next scan.
            ProcessModel.AddScannedItem(_mapper.Map<MobileShared.Models.Common.ScannedItemModel>(ProcessModel));
            ResetModel();
            Core.Navigation.NotifySamePageRebound();
        }

        public override bool CanContinue(object param) {
            // Continue needs a non-blank barcode and a quantity above zero, so 0 or a negative
            // entry keeps it disabled.
            return !string.IsNullOrWhiteSpace(Barcode) && Quantity.ToValueOrDefault() > 0;
        }

        public string Barcode {
            get => _barcode;
            set {
                _barcode = value;
                RaisePropertyChanged(nameof(Barcode));
                ChangeContinueCanExecute();
            }
        }

        public int? Quantity { 
            get => _quantity;
            set {
                _quantity = value;
                RaisePropertyChanged(nameof(Quantity));
                ChangeContinueCanExecute();
            }
        }

        public string ItemInfoTitle => VelnovioMobileResource.ItemInfo_TitlePrevious;

        public string QuantityText {
            get => _quantityText;
            set {
                _quantityText = value;
                RaisePropertyChanged(nameof(QuantityText));
            }
        }

        /// <summary>
        /// The setter is private; only SetHasItemBasedElements changes this value.
        /// </summary>
        public bool HasAlreadyScannedItems {
            get => _hasAlreadyScannedItems;
            private set {
                _hasAlreadyScannedItems = value;
                RaisePropertyChanged(nameof(HasAlreadyScannedItems));
            }
        }
    }
}
