/*
 * Drives the delivery screen where one barcode field takes either an item code or a target bin,
 * with a quantity for items. OnContinueValidate checks with the bin service whether the barcode
 * names an existing bin, storing the answer in _binExists. For items, it also loads item info and
 * special info and validates the quantity. OnContinue reads _binExists and the cached
 * _scannedItemInfo. For a bin it submits every scanned item to that bin and swaps in the returned
 * process model. For an item it routes to a follow-up page, or adds the item and resets the
 * screen.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using AutoMapper;
using FreshMvvm;
using velnovio.Infrastructure.Common.Standard.Dtos.Delivery;
using velnovio.Infrastructure.Common.Standard.Dtos.Core;
using velnovio.Infrastructure.Common.Standard.Dtos.Items;
using velnovio.Infrastructure.Common.Standard.Enums;
using velnovio.Infrastructure.Common.Standard.Enums.Delivery;
using velnovio.Infrastructure.Common.Standard.Extensions;
using velnovio.Infrastructure.Common.Standard.Helpers;
using velnovio.Mobile.Core;
using velnovio.Mobile.Helpers;
using velnovio.Mobile.Interfaces.Core.Services;
using velnovio.Mobile.Services.Delivery;
using velnovio.MobileShared.Core;
using velnovio.MobileShared.Enums;
using velnovio.MobileShared.Helpers;
using velnovio.MobileShared.Interfaces;
using velnovio.MobileShared.Models.Common;
using velnovio.MobileShared.Resources;
using velnovio.MobileShared.Services.Authentication;
using velnovio.MobileShared.Services.VelnovioSettings;
using velnovio.MobileShared.Services.Stock;
using velnovio.MobileShared.ServiceClient.Interfaces;

namespace velnovio.Mobile.Features.Delivery
{
    public class DeliveryEnterQuantityAndItemOrBinViewModel : DeliveryToolbarViewModelBase, ISuggestedBinCapability
    {
        private readonly Lazy<IAuthenticationService> _authenticationService;
        private readonly Lazy<IItemsServiceClient> _itemsServiceClient;
        private readonly IAppSettings _appSettings;
        private readonly IVelnovioSettingsService _velnovioSettingsService;
        private readonly IBinService _binService;
        private readonly IMapper _mapper;

        /// <summary>
        /// Raw text in the scan field; it is read as a bin name or as an item code depending on
        /// what the bin lookup returns.
        /// </summary>
        private string _scannedBarcode;
        private string _scannedItemCode;
        /// <summary>
        /// Code of the last item whose info was fetched; OnContinueValidate compares against it so
        /// that re-validating the same item reuses _scannedItemInfo instead of calling the items
        /// service again.
        /// </summary>
        private string _previousScannedItemcode;
        private string _scanItemOrBinLabelText = VelnovioMobileResource.PutToStock_ScanEAN;
        private bool _isItemInfoVisible;
        private int? _quantity;
        /// <summary>
        /// Null until AllowBatchScanningPermission is first read, then holds the cached permission
        /// result for the life of this view model.
        /// </summary>
        private bool? _allowBatchScanningPermission;
        private ItemInfoDto _scannedItemInfo;
        private bool _isBinSuggestionsVisible;
        private ICommand _showBinSuggestionsCommand;
        //to save web requests
        private bool _wasBinSuggestionsAlreadyLoaded;
        /// <summary>
        /// Set by OnContinueValidate and read by OnContinue to choose between submitting to a bin
        /// and adding an item, so validation must run before continuing.
        /// </summary>
        private bool _binExists;
        private string _quantityText;
        private bool _quantityVisible;
        private readonly SuggestedBinsHelper _suggestedBinsHelper;

        public DeliveryEnterQuantityAndItemOrBinViewModel(ICoreMobileServicesFactory coreFactory, IDeliveryService deliveryService,
            Lazy<IItemsServiceClient> itemsServiceClient, IAppSettings appSettings, IVelnovioSettingsService velnovioSettingsService,
            IBinService binService, Lazy<IAuthenticationService> authenticationService, IMapper mapper) : base(coreFactory, deliveryService)
        {
            _itemsServiceClient = itemsServiceClient;
            _appSettings = appSettings;
            _velnovioSettingsService = velnovioSettingsService;
            _binService = binService;
            _authenticationService = authenticationService;
            _mapper = mapper;
            SuggestedBins = new ObservableCollection<BinModel>();
            // The helper receives this view model (through ISuggestedBinCapability) and the
            // continue command, so picking a suggested bin can fill the barcode and move the flow
            // forward.
            _suggestedBinsHelper = new SuggestedBinsHelper(this, Core, ContinueCommand);
        }

        public override void Init(object initData)
        {
            base.Init(initData);
            // Starts the quantity at the configured default so a scan can be continued without
            // typing a number.
            Quantity = _appSettings.DefaultQuantity;
            QuantityText = VelnovioMobileResource.General_Quantity;
            SetBinOrItemText();
            SetQuantityVisible();

        }

        public override void ReverseInit(object returnedData)
        {
            base.ReverseInit(returnedData);
            // Returning from a pushed page (batch data, serial or on-demand bin) starts a fresh
            // scan while keeping the last item code, so an unchanged barcode does not refetch item
            // info.
            _previousScannedItemcode = _scannedItemCode;
            ResetModel();
        }

        /// <summary>
        /// Prepares the screen for the next scan after an item is added, items are submitted, or
        /// another page returns. Labels and visibility are rederived from
        /// ProcessModel.ScannedItemsTotal. The suggestion cache is dropped, because suggestions
        /// were loaded for the previous item.
        /// </summary>
        private void ResetModel()
        {
            _previousScannedItemcode = _scannedItemCode;
            ScannedBarcode = string.Empty;
            ProcessModel.BinName = string.Empty;
            ProcessModel.Quantity = _appSettings.DefaultQuantity;
            ProcessModel.LastScannedItemRemovedFlag = false;

            Quantity = ProcessModel.Quantity;
            ScannedItemsChangeCommand.ChangeCanExecute();
            SetBinOrItemText();
            SetQuantityVisible();
            // The previous-item panel is shown only for regular deliveries that already have
            // scanned items, and the quantity caption then asks for the next item's quantity.
            IsItemInfoVisible = !ProcessModel.IsOnDemand && ProcessModel.ScannedItemsTotal > 0;
            QuantityText = IsItemInfoVisible ? VelnovioMobileResource.General_QuantityNextItem : VelnovioMobileResource.General_Quantity;

            IsBinSuggestionsVisible = false;
            SuggestedBins.Clear();
            // Clearing the command makes the ShowBinSuggestionsCommand getter build a new one on
            // its next read, together with the reset load flag below.
            _showBinSuggestionsCommand = null;
            _wasBinSuggestionsAlreadyLoaded = false;
        }

        protected override void ViewIsAppearing(object sender, EventArgs e)
        {
            base.ViewIsAppearing(sender, e);

            // Takes the supplier and supplier-order selection pages out of the navigation stack,
            // so going back does not return to them after this screen has been reached.
            CoreMethods.RemoveFromNavigation<DeliveryCreateSelectSupplierOrderViewModel>();
            CoreMethods.RemoveFromNavigation<DeliveryCreateSelectSupplierViewModel>();
            // If the last scanned item was removed while this page was hidden, the screen state is
            // rebuilt from the updated model.
            if (ProcessModel.LastScannedItemRemovedFlag) ResetModel();
        }

        /// <summary>
        /// Three cases: items are already scanned and the user lacks batch scanning, so only a bin
        /// is accepted; items are scanned and batch scanning is allowed, so a bin or another item
        /// is accepted; nothing is scanned yet, so an item code is asked for.
        /// </summary>
        private void SetBinOrItemText()
        {
            if (ProcessModel.ScannedItemsTotal != 0 && !AllowBatchScanningPermission)
            {
                ScanItemOrBinLabelText = VelnovioMobileResource.ItemInfo_EnterBin;
                return;
            }
            ScanItemOrBinLabelText = ProcessModel.ScannedItemsTotal > 0 ? VelnovioMobileResource.General_TargetBinOrAnotherItem : VelnovioMobileResource.General_ItemCode;
        }

        /// <summary>
        /// Quantity entry is hidden for on-demand deliveries and whenever only a bin can be
        /// entered, which matches the first case of SetBinOrItemText.
        /// </summary>
        private void SetQuantityVisible()
        {
            if (ProcessModel.IsOnDemand)
            {
                QunatityVisible = false;
                return;
            }

            if (ProcessModel.ScannedItemsTotal != 0 && !AllowBatchScanningPermission)
            {
                QunatityVisible = false;
                return;
            }
            QunatityVisible = true;
        }

        protected override async Task<ValidationResult> OnContinueValidate()
        {
            if (ProcessModel.DeliveryDetail.SupplierCode == null)
            {
                return new ValidationResult(VelnovioMobileResource.General_ApiError);
            }

            // When the diagnostic setting is on, the same bin lookup is wrapped in
            // RunWithDiagnostics under a "Delivery" label; the result is identical either way.
            var logVelnovioSettingsReadsSql = await _velnovioSettingsService.GetValueAsBool(VelnovioDbSettingsEnum.LogRedundantVelnovioSettingsReads);
            _binExists = logVelnovioSettingsReadsSql
                       ? await this.RunWithDiagnostics(() => _binService.BinExists(ScannedBarcode), "Delivery", "Bin Service API call - Bin Exists")
                       : await _binService.BinExists(ScannedBarcode);

            if (_binExists)
            {
                // A known bin is only valid as a submit target when there is at least one scanned
                // item to put into it.
                if (!ProcessModel.CanSubmitScannedItems())
                {
                    return new ValidationResult(VelnovioMobileResource.Relocate_NoItemsCantProceed);
                }
                return null;
            }

            _scannedItemCode = _scannedBarcode;

            // A barcode that is not a bin while items are pending and batch scanning is not
            // permitted can only have been a mistyped bin, so it is rejected as a missing bin.
            if (!AllowBatchScanningPermission && ProcessModel.ScannedItemsTotal != 0)
            {
                return new ValidationResult(VelnovioMobileResource.General_BinNotExist);
            }


            if (_scannedItemCode != _previousScannedItemcode || _scannedItemInfo == null)
            {
                _scannedItemInfo = await _itemsServiceClient.Value.GetItemInfo(ScannedBarcode, _appSettings.LocationCode, ProcessModel.DeliveryDetail.SupplierId, true);
                // An unknown item yields a ValidationResult created without a message.
                if (_scannedItemInfo == null) return new ValidationResult();
                var qtyDiff = GetQuantityDifferenceForDeliveryLine(_scannedItemInfo.Id);
                // Special info is requested for the quantity still outstanding on the delivery
                // line; for example 10 ordered and 4 delivered passes 6.
                ProcessModel.ItemSpecialInfo = await _itemsServiceClient.Value.GetSpecialInfo(_scannedItemInfo.Id, _appSettings.LocationCode, qtyDiff < 0 ? 0 : qtyDiff);
                _previousScannedItemcode = _scannedItemCode;
            }
            // Covers a cached item whose special info was never loaded or came back empty, so the
            // list is fetched again even when the item code did not change.
            if (ProcessModel.ItemSpecialInfo == null || !ProcessModel.ItemSpecialInfo.Any())
            {
                var qtyDiff = GetQuantityDifferenceForDeliveryLine(_scannedItemInfo.Id);
                ProcessModel.ItemSpecialInfo = await _itemsServiceClient.Value.GetSpecialInfo(_scannedItemInfo.Id, _appSettings.LocationCode, qtyDiff < 0 ? 0 : qtyDiff);
            }
            return await ValidationHelper.ValidateQuantityWithScannedItems(_scannedItemInfo.Id, Quantity, ProcessModel.ScannedItems, _velnovioSettingsService);
        }

        /// <summary>
        /// Outstanding quantity on the first delivery line for the item, never below zero. An item
        /// with no matching line, or no lines at all, gives 0. For example, ordered 10 and
        /// delivered 12 gives 0 rather than -2.
        /// </summary>
        private int GetQuantityDifferenceForDeliveryLine(int itemId)
        {
            var line = ProcessModel.DeliveryLines?.FirstOrDefault(x => x.ItemId == itemId);
            var orderedQty = Convert.ToInt32(line?.OrderedQuantity ?? 0);
            var deliveredQty = Convert.ToInt32(line?.DeliveredQuantity ?? 0);
            return Math.Max(0, orderedQty - deliveredQty);
        }

        public override async Task OnContinue()
        {
            if (_binExists)
            {
                //If the user selected a bin from the suggestions, we skip the question as the user explicitly selected it
                if (!_suggestedBinsHelper.BinSelected
                    && !await PopupHelper.ConfirmBin(Core, ScannedBarcode))
                {
                    return;
                }

                ProcessModel.BinName = ScannedBarcode;
                var binLocation = AlternativeBinLabelHelper.ProcessBinLabel(ScannedBarcode);
                // The message is built from the current model before submission replaces it, so
                // the counts describe the items being put away.
                var snackbarMessage = string.Format(VelnovioMobileResource.Snackbar_PutToStock_SuccessMessage, ProcessModel.GetCountOfAllItems, ProcessModel.GetQuantityOfAllItems, binLocation);

                var logVelnovioSettingsReadsSql = await _velnovioSettingsService.GetValueAsBool(VelnovioDbSettingsEnum.LogRedundantVelnovioSettingsReads);
                var newDeliveryProcessModel = logVelnovioSettingsReadsSql
                                            ? await this.RunWithDiagnostics(() => DeliveryService.SubmitAndClearScannedItems(ProcessModel), "Delivery", "Delivery Service API call - Submit Items")
                                            : await DeliveryService.SubmitAndClearScannedItems(ProcessModel);

                // A null result means the submission failed. The current model with its scanned
                // items is kept, so the user can retry.
                if (newDeliveryProcessModel == null)
                {
                    await Core.Alerts.WarningOk(string.Format(VelnovioMobileResource.Delivery_PutToStockFailed, ProcessModel.ScannedItems.Count));
                    return;
                }
                Core.Snackbar.Show(snackbarMessage);
                ProcessModel = newDeliveryProcessModel;
                ResetModel();
                // Tells navigation the same page is being reused for the next scan rather than
                // pushing a new one.
                Core.Navigation.NotifySamePageRebound();
            }
            else
            {
                // Either warning being cancelled stops here, leaving the scanned barcode and
                // quantity in place.
                if (!await AskIfQuantityInvalid() || !await AskIfScannedItemNotInDelivery())
                {
                    return;
                }

                if (ProcessModel.ItemInfo != null) ProcessModel.ItemInfo.ImageUrl = null;
                ProcessModel.Quantity = Quantity.Value;
                ProcessModel.ItemInfo = _mapper.Map<ItemInfoModel>(_scannedItemInfo);

                var isBatchManagementEnabled = await _velnovioSettingsService.GetValueAsBool(VelnovioDbSettingsEnum.Mob_EnableBatchManagement);

                // Routing order matters: serial-number entry wins for items tagged "Batch Number
                // Unique" when serial numbers are enabled. Batch data is asked for only if a
                // required batch number or best-before date is empty. Otherwise the item goes to
                // the on-demand bin page or straight into the list.
                if (await _velnovioSettingsService.GetValueAsBool(VelnovioDbSettingsEnum.Mob_EnableSerialNumbers)
                    && ProcessModel.ItemInfo.Tags.Contains("Batch Number Unique"))
                {
                    await CoreMethods.PushPageModel<DeliveryEnterBatchManagementAndSerialViewModel>(ProcessModel);
                }
                //Ask for batch management data if enabled and if batchnumber or bestbeforedate are required and empty
                else if (isBatchManagementEnabled && (
                    ProcessModel.ItemInfo.BatchNumber.IsRequiredAndEmpty || ProcessModel.ItemInfo.BestBeforeDate.IsRequiredAndEmpty))
                {

                    await CoreMethods.PushPageModel<DeliveryEnterBatchManagementDataViewModel>(ProcessModel);
                }
                else
                {
                    //OnDemandDelivery requires scanning a bin after item before the item can be added to the list
                    if (ProcessModel.IsOnDemand)
                    {
                        await CoreMethods.PushPageModel<OnDemandDeliveryEnterBinViewModel>(ProcessModel);
                    }
                    else
                    {
                        HandleAddScannedItem();
                        ResetModel();
                        Core.Navigation.NotifySamePageRebound();
                    }

                }
            }

        }

        /// <summary>
        /// Continue needs a non-empty barcode and any quantity, including 0; whether the quantity
        /// fits is left to validation.
        /// </summary>
        public override bool CanContinue(object param)
        {
            return !string.IsNullOrEmpty(ScannedBarcode) && Quantity != null;
        }

        /// <summary>
        /// Warns only when the setting is on and the scanned item has no delivery line or its line
        /// has no order line id. Returns false only if the user cancels.
        /// </summary>
        private async Task<bool> AskIfScannedItemNotInDelivery()
        {
            var showWarningIfItemNotInDelivery = await _velnovioSettingsService.GetValue<bool>(VelnovioDbSettingsEnum.Mob_showWarningIfItemNotInDelivery);

            if (showWarningIfItemNotInDelivery && (CurrentLineScanned?.OrderLineId == null)
                && !await Core.Alerts.ContinueCancel(VelnovioMobileResource.Delivery_Name, VelnovioMobileResource.Delivery_Setting_WarningIfItemNotInDelivery))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns true when the item has no delivery line, the warning level is off, or the line's
        /// ordered quantity is 0. Otherwise it asks when delivered plus all scanned plus entered
        /// exceeds the level times the total ordered. For example, with a level converting to 2, 10
        /// ordered, 15 delivered, 3 already scanned and 3 entered, 21 is above 20, so the user is
        /// asked.
        /// </summary>
        public async Task<bool> AskIfQuantityInvalid()
        {
            if (CurrentLineScanned != null)
            {
                var currentScannedKey = new InventoryKey(CurrentLineScanned.ItemId, CurrentLineScanned.SerialNumber, CurrentLineScanned.BatchNumber, CurrentLineScanned.BestBeforeDate);

                var warningLvlDeliveredItems = await _velnovioSettingsService.GetValue(VelnovioDbSettingsEnum.Mob_WarningLvlDeliveredItems, WarningLvlDeliveredItems.DoNotShowWarning);
                
                // Sums every scanned entry for the item regardless of serial, batch or date, then
                // adds the quantity now entered.
                var scannedCurrentQuantity = ProcessModel.ScannedItems.Where(x => x.Key.ItemId == currentScannedKey.ItemId).Sum(x => x.Quantity) + Quantity.Value;
                var isMore = warningLvlDeliveredItems != WarningLvlDeliveredItems.DoNotShowWarning && CurrentLineScanned.DeliveredQuantity + scannedCurrentQuantity > (int)warningLvlDeliveredItems * TotalItemQuantityOnReceipt;

                if (CurrentLineScanned.OrderedQuantity != 0 && isMore)
                {
                    return await Core.Alerts.ContinueCancel(VelnovioMobileResource.General_Alert, VelnovioMobileResource.Delivery_Setting_WarningLvlDeliveredItems);
                }
            }
            return true;
        }

        /// <summary>
        /// First delivery line for the item loaded by OnContinueValidate. It can only be read after
        /// an item lookup has succeeded, because it uses _scannedItemInfo.Id.
        /// </summary>
        private DeliveryItemDto CurrentLineScanned
        {
            get
            {
                _scannedItemInfo.ThrowIfNull("Currently item was not scanned. Are you misusing this property?");

                return ProcessModel.DeliveryLines?.FirstOrDefault(x => x.ItemId == _scannedItemInfo.Id);
            }
        }
        /// <summary>
        /// Ordered quantity summed over every delivery line for the scanned item, used as the base
        /// for the over-delivery warning.
        /// </summary>
        int TotalItemQuantityOnReceipt => (int)ProcessModel.DeliveryLines?.Where(x => x.ItemId == _scannedItemInfo.Id).Sum(x => x.OrderedQuantity);
        public string ScannedBarcode
        {
            get => _scannedBarcode;
            set
            {
                _scannedBarcode = value;
                RaisePropertyChanged(nameof(ScannedBarcode));
                // Re-evaluates CanContinue, which depends on this value.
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

        public string QuantityText
        {
            get => _quantityText;
            set
            {
                _quantityText = value;
                RaisePropertyChanged(nameof(QuantityText));
            }
        }

        public string ScanItemOrBinLabelText
        {
            get => _scanItemOrBinLabelText;
            set
            {
                _scanItemOrBinLabelText = value;
                RaisePropertyChanged(nameof(ScanItemOrBinLabelText));

            }
        }

        public bool IsItemInfoVisible
        {
            get => _isItemInfoVisible;
            private set
            {
                _isItemInfoVisible = value;
                RaisePropertyChanged(nameof(IsItemInfoVisible));
            }
        }

        public string ItemInfoTitle => VelnovioMobileResource.ItemInfo_TitlePrevious;

        public bool IsBinSuggestionsVisible
        {
            get => _isBinSuggestionsVisible;
            set
            {
                _isBinSuggestionsVisible = value;
                RaisePropertyChanged(nameof(IsBinSuggestionsVisible));
            }
        }
        /// <summary>
        /// The first run loads suggestions for ProcessModel.ItemInfo, the item last added to the
        /// model. Later runs only toggle the list until ResetModel clears the load flag.
        /// </summary>
        public ICommand ShowBinSuggestionsCommand => _showBinSuggestionsCommand ??= new VelnovioVoidCommand(async () =>
        {
            if (!_wasBinSuggestionsAlreadyLoaded)
            {
                var bins = (await _binService.SuggestBinsOrEmptyMessage(StockMovementOperationsEnum.PutToStockWithDeliveryDocument, ProcessModel.ItemInfo.Id))?.ToList();
                SuggestedBins.Clear();
                bins.ForEach(x => SuggestedBins.Add(x));
                
                _wasBinSuggestionsAlreadyLoaded = true;
            }
            IsBinSuggestionsVisible = !IsBinSuggestionsVisible;
        }, this);
        public ObservableCollection<BinModel> SuggestedBins { get; set; }

        /// <summary>
        /// Controls whether the quantity entry is shown; SetQuantityVisible sets it.
        /// </summary>
        public bool QunatityVisible
        {
            get => _quantityVisible;
            set
            {
                _quantityVisible = value;

                RaisePropertyChanged(nameof(QunatityVisible));
            }

        }

        public bool AllowBatchScanningPermission
        {
            get
            {
                if (!_allowBatchScanningPermission.HasValue)
                {
                    // Read once from the current user and cached, so a permission change during
                    // the session is not picked up by this instance.
                    _allowBatchScanningPermission = _authenticationService.Value.User.HasPermission("PBSCN");
                    return _allowBatchScanningPermission.Value;
                }

                return _allowBatchScanningPermission.Value;
            }
        }

        /// <summary>
        /// Called through ISuggestedBinCapability when a suggested bin is picked; going through
        /// ScannedBarcode also refreshes the continue button.
        /// </summary>
        public void SetSelectedBin(string selectedBin)
        {
            ScannedBarcode = selectedBin;
        }

        public ICommand SuggestedBinSelectedCommand => _suggestedBinsHelper.SuggestedBinSelectedCommand;
    }
}
