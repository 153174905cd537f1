/*
 * Drives the screen where a user enters a quantity and a barcode before a stock operation moves
 * on. The constructor seeds the quantity from app settings, and the Barcode and Quantity setters
 * refresh whether Continue is enabled. On Continue, OnContinueValidate checks the quantity and
 * fetches item info when the barcode is new. OnContinue then copies that item onto ProcessModel,
 * decides batch management and hands over to the subclass's PushNextStep. A toolbar entry, added
 * only with the PSTMT permission, either opens a page to preselect a stock movement type or
 * removes the current one; ReverseInit receives the chosen type back.
 */
using AutoMapper;
using velnovio.Infrastructure.Common.Standard.Core;
using velnovio.Infrastructure.Common.Standard.Enums;
using velnovio.Infrastructure.Common.Standard.Interfaces.Core;
using velnovio.Mobile.Core;
using velnovio.Mobile.Fresh.Interfaces;
using velnovio.Mobile.Helpers;
using velnovio.Mobile.Interfaces.Core.Services;
using velnovio.Mobile.Validators;
using velnovio.MobileShared.Interfaces;
using velnovio.MobileShared.Models.Common;
using velnovio.MobileShared.Resources;
using velnovio.MobileShared.Services.Authentication;
using velnovio.MobileShared.Services.CodeTables;
using velnovio.MobileShared.Services.Item;
using velnovio.MobileShared.Services.VelnovioSettings;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using velnovio.MobileShared.Core;
using Xamarin.Forms;

namespace velnovio.Mobile.Features.Common.BasicStockOperations
{
    public abstract class EnterQtyAndBarcodeViewModelBase : BasicStockOperationToolbarModel, IResettableViewModel
    {
        private readonly IAppSettings _appSettings;
        private readonly Lazy<IVelnovioSettingsService> _velnovioSettingsService;
        private readonly Lazy<IItemService> _itemService;
        private readonly Lazy<IAuthenticationService> _authenticationService;
        private readonly Lazy<IStockMovementTypeService> _stockMovementService;
        /// <summary>
        /// Created on first use by HandlePreselectedStockMovementCommand and reused after that.
        /// </summary>
        protected IVelnovioCommand _handlePreselectedStockMovementTypeCommand;
        protected IVelnovioCommand _removePreselectedStockMovementTypeCommand;
        protected abstract StockMovementOperationsEnum StockMovementOperation { get; }
        private string _barcode;
        private int? _quantity;
        /// <summary>
        /// Set by OnContinue before PushNextStep runs, and cleared by Reset.
        /// </summary>
        protected bool ShouldDisplayBatchManagement;
        /// <summary>
        /// Filled only when OnContinueValidate fetches an item. When the barcode matches the loaded
        /// item, no fetch happens and this keeps the last fetched item.
        /// </summary>
        private ItemInfoModel _itemInfoModel;

        protected EnterQtyAndBarcodeViewModelBase(ICoreMobileServicesFactory coreFactory, IAppSettings appSettings, Lazy<IVelnovioSettingsService> velnovioSettingsService, Lazy<IItemService> itemService, Lazy<IAuthenticationService> authenticationService, Lazy<IStockMovementTypeService> stockMovementService)
            : base(coreFactory, velnovioSettingsService)
        {
            _appSettings = appSettings;
            _velnovioSettingsService = velnovioSettingsService;
            _itemService = itemService;
            _authenticationService = authenticationService;
            _stockMovementService = stockMovementService;
            // A new instance starts with the configured default quantity; Reset restores the same
            // value.
            _quantity = _appSettings.DefaultQuantity;
        }

        protected override ObservableCollection<ToolbarItem> GetToolbarItems()
        {
            ToolbarItem itemsSearch = new ToolbarItem
            {
                Text = VelnovioMobileResource.ItemSearch,
                Order = ToolbarItemOrder.Secondary,
                Command = ItemSearchCommand
            };

            ToolbarItem binSearch = new ToolbarItem
            {
                Text = VelnovioMobileResource.ItemsInBin,
                Order = ToolbarItemOrder.Secondary,
                Command = BinSearchCommand
            };

            var items = new ObservableCollection<ToolbarItem>() { itemsSearch, binSearch };

            // Without the PSTMT permission, the toolbar holds just the two search entries.
            if (!_authenticationService.Value.User.HasPermission("PSTMT"))
            {
                return items;
            }

            // This entry is added last, and ReverseInit and RemovePreselectStockMovementType rely
            // on that by indexing ToolbarItems.Count - 1. Its text shows whether selecting or
            // removing will happen.
            var preselectStockMovementTypeItem = new ToolbarItem
            {
                Text = ProcessModel.PreselectedStockMovementType == null ? VelnovioMobileResource.PreselectStockMovementType_Button : VelnovioMobileResource.RemovePreselectedStockMovementType,
                Order = ToolbarItemOrder.Secondary,
                Command = HandlePreselectedStockMovementCommand
            };

            items.Add(preselectStockMovementTypeItem);
            return items;
        }

        /// <summary>
        /// Can-execute always returns true, so the entry is always tappable.
        /// </summary>
        protected IVelnovioCommand HandlePreselectedStockMovementCommand =>
            _handlePreselectedStockMovementTypeCommand ??= new VelnovioTaskCommand(arg => HandlePreselectedStockMovementType(), arg => true, this);

        public void Reset()
        {
            // The preselected type is read before ProcessModel is replaced, so it survives the
            // reset while everything else starts fresh.
            var preselectedStockMovementType = ProcessModel.PreselectedStockMovementType;
            ProcessModel = new BasicStockOperationProcessModel();
            PreselectedStockMovementType = preselectedStockMovementType;
            Quantity = _appSettings.DefaultQuantity;
            Barcode = string.Empty;
            ShouldDisplayBatchManagement = false;
        }

        public override void ReverseInit(object returnedData)
        {
            // The base always receives the current ProcessModel rather than the returned data.
            base.ReverseInit(ProcessModel);

            // A StockMovementTypeModel here comes back from the preselect page. Any other returned
            // data only resyncs Barcode from the process model.
            if (returnedData is StockMovementTypeModel preselectedStockMovementType)
            {
                ProcessModel.PreselectedStockMovementType = preselectedStockMovementType;
                ToolbarItems[ToolbarItems.Count - 1].Text = VelnovioMobileResource.RemovePreselectedStockMovementType;
                RaisePropertyChanged(nameof(PreselectedStockMovementType));
                Core.Snackbar.Show(VelnovioMobileResource.StockMovementTypePreselected);
                return;
            }

            Barcode = ProcessModel.Barcode;
        }

        public override void Init(object initData)
        {
            // initData must be a BasicStockOperationProcessModel. Any other type throws
            // InvalidCastException, and null fails on the next line.
            var processModel = (BasicStockOperationProcessModel)initData;
            processModel.Quantity = _appSettings.DefaultQuantity;
            // On a fresh instance Barcode is still null, so that is what gets stored.
            processModel.Barcode = Barcode;

            base.Init(processModel);
        }

        protected override async Task<ValidationResult> OnContinueValidate()
        {
            // A non-null result is a failure and stops validation before any item lookup.
            var quantityValidationResult = await ValidationHelper.ValidateQuantity(Quantity, _velnovioSettingsService.Value);
            if (quantityValidationResult != null)
            {
                return quantityValidationResult;
            }

            // Evaluates to true when ProcessModel, ItemInfo or Barcodes is null, or when no
            // barcode matches. For example, with loaded barcodes "111" and "222" and Barcode
            // "222", All is false, so the fetch is skipped and null is returned.
            if (ProcessModel?.ItemInfo?.Barcodes?.All(x => x.Value != Barcode) != false)
            {
                _itemInfoModel = await _itemService.Value.GetItemInfo(Barcode);
                return new ItemValidator(_itemInfoModel).Validate();
            }

            // Null signals that validation passed.
            return null;
        }

        public override async Task OnContinue()
        {
            // AutoMapper builds a new ItemInfoModel from the one fetched during validation.
            ProcessModel.ItemInfo = ServiceLocator.Instance.Resolve<IMapper>().Map<ItemInfoModel>(_itemInfoModel);

            ShouldDisplayBatchManagement = await _itemService.Value.ShouldDisplayBatchManagement(ProcessModel.ItemInfo);
            // Continuous scanning with a unique batch number forces batch management on and makes
            // the serial number required. Otherwise the serial number is marked not required.
            if (await HasContinousScanningAndBatchNumberUnique())
            {
                ShouldDisplayBatchManagement = true;
                ProcessModel.ItemInfo.SerialNumber.IsRequired = true;
            }
            else
            {
                ProcessModel.ItemInfo.SerialNumber.IsRequired = false;
            }

            ProcessModel.Barcode = Barcode;
            // Value cannot throw here, because CanContinue requires Quantity to be non-null.
            ProcessModel.Quantity = Quantity.Value;

            await PushNextStep();
        }

        public override bool CanContinue(object param)
        {
            return Quantity != null && !string.IsNullOrWhiteSpace(Barcode);
        }

        protected abstract Task PushNextStep();

        /// <summary>
        /// Toggles the preselection: with none set, it opens the selection page; with one set, it
        /// asks to remove it.
        /// </summary>
        protected async Task HandlePreselectedStockMovementType()
        {
            if (ProcessModel.PreselectedStockMovementType == null)
            {
                // The page needs the movement types for this operation, so they are loaded onto
                // ProcessModel before it is pushed.
                ProcessModel.StockMovementTypes = await _stockMovementService.Value.GetModels(StockMovementOperation);
                await CoreMethods.PushPageModel<PreselectStockMovementTypeViewModel>(ProcessModel);
            }
            else
            {
                await RemovePreselectStockMovementType();
            }
        }

        protected async Task RemovePreselectStockMovementType()
        {
            var yes = await Core.Alerts.YesNo(VelnovioMobileResource.DefaultPreselectedStockMovementType, VelnovioMobileResource.RemovePreselectedStockMovementType_Dialog_Desc, false, VelnovioMobileResource.General_Yes.ToUpperInvariant(), VelnovioMobileResource.General_No.ToUpperInvariant());

            // Declining leaves the preselected type and the toolbar text unchanged.
            if (!yes)
            {
                return;
            }

            // After clearing, the last toolbar entry switches back to offering a preselection.
            ProcessModel.PreselectedStockMovementType = null;
            RaisePropertyChanged(nameof(PreselectedStockMovementType));
            ToolbarItems[ToolbarItems.Count - 1].Text = VelnovioMobileResource.PreselectStockMovementType_Button;
            Core.Snackbar.Show(VelnovioMobileResource.DefaultStockMovementTypeNoLongerSelected_Toaster);
        }

        public string Barcode
        {
            get => _barcode;
            set
            {
                _barcode = value;
                RaisePropertyChanged(nameof(Barcode));
                // Re-evaluates CanContinue, so Continue enables once both a quantity and a
                // non-blank barcode exist.
                ChangeContinueCanExecute();
            }
        }

        public int? Quantity
        {
            get => _quantity;
            set
            {
                _quantity = value;
                RaisePropertyChanged(nameof(Quantity));
                ChangeContinueCanExecute();
            }
        }

        /// <summary>
        /// Stores nothing of its own and reads straight through to ProcessModel, so replacing
        /// ProcessModel changes this value too.
        /// </summary>
        public StockMovementTypeModel PreselectedStockMovementType
        {
            get => ProcessModel.PreselectedStockMovementType;
            set
            {
                ProcessModel.PreselectedStockMovementType = value;
                RaisePropertyChanged(nameof(PreselectedStockMovementType));
            }
        }
    }
}
