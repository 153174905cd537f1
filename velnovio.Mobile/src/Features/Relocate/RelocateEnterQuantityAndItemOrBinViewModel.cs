/*
 * Drives the relocate screen, where the user scans barcodes that are either items to move out of
 * the current source bin or the destination bin. On each continue, validation runs first: the
 * barcode is checked as a bin, and if it is not one it is resolved as an item. The item is matched
 * against the source bin's stock and batch records, checked against quantity and active picklist
 * limits, and added to the process model's scanned items. Scanning a bin relocates every scanned
 * item in one service call and returns to the root page on success. Flags set during validation
 * (_binExists and _isBatchManagementDataRequired) decide in OnContinue whether to open a batch
 * data page, relocate, or reset for the next scan.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using AutoMapper;
using velnovio.Infrastructure.Common.Standard.Dtos.Bins;
using velnovio.Infrastructure.Common.Standard.Dtos.Items;
using velnovio.Infrastructure.Common.Standard.Dtos.StockOperations;
using velnovio.Infrastructure.Common.Standard.Enums;
using velnovio.Infrastructure.Common.Standard.Extensions;
using velnovio.Mobile.Core;
using velnovio.Mobile.Features.Common.Search;
using velnovio.Mobile.Fresh.Interfaces;
using velnovio.Mobile.Helpers;
using velnovio.Mobile.Interfaces.Core.Services;
using velnovio.MobileShared.Core;
using velnovio.MobileShared.Interfaces;
using velnovio.MobileShared.Models.Common;
using velnovio.MobileShared.Resources;
using velnovio.MobileShared.Services.Authentication;
using velnovio.MobileShared.Services.BatchManagement;
using velnovio.MobileShared.Services.Picklist;
using velnovio.MobileShared.Services.VelnovioSettings;
using velnovio.MobileShared.Services.Stock;
using velnovio.MobileShared.ServiceClient.Interfaces;
using velnovio.MobileShared.Helpers;
using velnovio.MobileShared.Interfaces.Core;
using Xamarin.Forms;

namespace velnovio.Mobile.Features.Relocate
{
    public class RelocateEnterQuantityAndItemOrBinViewModel : RelocateToolbarViewModelBase, IResettableViewModel, ISuggestedBinCapability
    {
        private readonly IAuthenticationService _authenticationService;
        private readonly IActivePicklistService _activePicklistService;
        private readonly IVelnovioSettingsService _velnovioSettingsService;
        private readonly Lazy<IItemsServiceClient> _itemsServiceClient;
        private readonly Lazy<IAppSettings> _appSettings;
        private readonly Lazy<IBinService> _binService;
        private readonly Lazy<IBatchManagementService> _batchManagementService;
        private readonly IMapper _mapper;
        private string _scannedBarcode;
        /// <summary>
        /// Together with _lastLoadedItemId, caches the suggested bins so they are fetched again
        /// only when the last scanned item changes.
        /// </summary>
        private bool _wasBinSuggestionsAlreadyLoaded;
        private ICommand _showBinSuggestionsCommand;
        private int _lastLoadedItemId;
        private bool _isBinSuggestionsVisible;
        /// <summary>
        /// Set in OnContinueValidate and read in OnContinue to choose between relocating to a bin
        /// and continuing with an item.
        /// </summary>
        private bool _binExists;
        /// <summary>
        /// Set to true by HandleItem when the user must still enter batch or best-before data;
        /// OnContinue then opens the batch data page instead of continuing.
        /// </summary>
        private bool _isBatchManagementDataRequired;
        private int? _quantity;
        private bool _hasAlreadyScannedItems;
        private string _quantityText;
        private readonly SuggestedBinsHelper _suggestedBinsHelper;

        public RelocateEnterQuantityAndItemOrBinViewModel(ICoreMobileServicesFactory coreFactory,
            Lazy<IItemsServiceClient> itemsServiceClient,
            Lazy<IAppSettings> appSettings,
            IAuthenticationService authenticationService,
            Lazy<IBinService> binService,
            Lazy<IBatchManagementService> batchManagementService,
            IActivePicklistService activePicklistService,
            IVelnovioSettingsService velnovioSettingsService,
            IMapper mapper) : base(coreFactory, appSettings)
        {
            _itemsServiceClient = itemsServiceClient;
            _appSettings = appSettings;
            _authenticationService = authenticationService;
            _binService = binService;
            _batchManagementService = batchManagementService;
            _activePicklistService = activePicklistService;
            _velnovioSettingsService = velnovioSettingsService;
            _mapper = mapper;

            SuggestedBins = new ObservableCollection<BinModel>();
            // The quantity starts at the configured default, and ResetModel restores it to that
            // value after each scan.
            Quantity = _appSettings.Value.DefaultQuantity;
            QuantityText = VelnovioMobileResource.General_Quantity;
            // The helper is built last because it takes this view model and ContinueCommand, which
            // the base constructor has already set up.
            _suggestedBinsHelper = new SuggestedBinsHelper(this, Core, ContinueCommand);
        }

        /// <summary>
        /// Keeps the base toolbar entries and appends item search and items-in-bin as secondary
        /// menu entries.
        /// </summary>
        protected override ObservableCollection<ToolbarItem> GetToolbarItems()
        {
            var result = base.GetToolbarItems();

            result.Add(new ToolbarItem
            {
                Text = VelnovioMobileResource.ItemSearch,
                Order = ToolbarItemOrder.Secondary,
                Command = ItemSearchCommand
            });

            result.Add(new ToolbarItem
            {
                Text = VelnovioMobileResource.ItemsInBin,
                Order = ToolbarItemOrder.Secondary,
                Command = BinSearchCommand
            });

            return result;
        }

        /// <summary>
        /// When a child page returns a searchable model, its barcode fills the scan field; any
        /// other return value clears the screen for a fresh scan.
        /// </summary>
        public override void ReverseInit(object returnedData)
        {
            base.ReverseInit(returnedData);

            if (returnedData is ISearchableItemProcessModel returnedModel)
                ScannedBarcode = returnedModel.Barcode;
            else
                ResetModel();
        }

        /// <summary>
        /// Prepares the screen for the next scan while keeping the scanned items list, so earlier
        /// items still count.
        /// </summary>
        private void ResetModel()
        {
            ScannedBarcode = string.Empty;
            Quantity = _appSettings.Value.DefaultQuantity;
            _isBatchManagementDataRequired = false;

            // The backing field is written directly, so the change notification is raised by hand
            // below.
            _hasAlreadyScannedItems = ScannedItemsTotal > 0;
            // Clearing the flag stops ViewIsAppearing from resetting the model again when the page
            // next appears.
            ProcessModel.LastScannedItemRemovedFlag = false;
            
            ScannedItemsCommand.ChangeCanExecute();
            RestartCommand.ChangeCanExecute();
            RaisePropertyChanged(nameof(ScanItemOrBinLabelText));
            RaisePropertyChanged(nameof(HasAlreadyScannedItems));
        }

        /// <summary>
        /// Public reset used through IResettableViewModel and after an item is accepted; unlike
        /// ResetModel it also notifies navigation that the same page is shown again.
        /// </summary>
        public void Reset()
        {
            ResetModel();
            Core.Navigation.NotifySamePageRebound();
        }

        public string ScannedBarcode
        {
            get => _scannedBarcode;
            set
            {
                _scannedBarcode = value;
                RaisePropertyChanged(nameof(ScannedBarcode));
                // Continue depends on a non-empty barcode, so every change re-evaluates it.
                ChangeContinueCanExecute();
            }
        }

        /// <summary>
        /// Before anything is scanned only an item can be accepted, because a bin scan with no
        /// items is rejected, so the label asks for an item code.
        /// </summary>
        public string ScanItemOrBinLabelText => ScannedItemsTotal > 0
            ? VelnovioMobileResource.Relocate_ScanItemOrBinLabelText_ScanItemOrBin
            : VelnovioMobileResource.General_ItemCode;

        public bool IsDefaultSourceBinEnabled => ProcessModel.DefaultSourceBinEnabled;

        protected override async Task<ValidationResult> OnContinueValidate()
        {
            // Cleared on every attempt so a flag from an earlier item cannot send this one to the
            // batch data page.
            _isBatchManagementDataRequired = false;

            // The bin check comes first, so a barcode that names an existing bin is always treated
            // as the destination, never as an item.
            _binExists = await _binService.Value.BinExists(ScannedBarcode);

            if (!_binExists)
            {
                ValidationResult validationResult;

                // A non-null result from HandleItem is an error message; null means the item was
                // resolved and ProcessModel holds its info and bin data.
                if ((validationResult = await HandleItem(ScannedBarcode)) != null)
                    return validationResult;

                if ((validationResult = await ValidationHelper.ValidateQuantityWithScannedItems(
                        ProcessModel.ItemInfo.Id, Quantity, ProcessModel.ScannedItems, _velnovioSettingsService,false)) != null)
                    return validationResult;

                ProcessModel.Quantity = Quantity.Value;
                
                // Items needing batch data, or items handled by continuous scanning with a unique
                // batch number, are added by later pages, so only plain items are added here. The
                // non-short-circuit & means the setting lookup runs even when batch data is
                // already required.
                if (!_isBatchManagementDataRequired & !await HasContinousScanningAndBatchNumberUnique())
                {
                    // The available quantity is taken from the bin record chosen in HandleItem.
                    var availableQty = ProcessModel.QuantityInBin;

                    return ValidateAndAddScannedItems(availableQty);    
                }

                return null;
            }
            else
            {
                // A destination bin is accepted only when at least one item has been scanned to
                // move into it.
                if (ProcessModel.ScannedItemsTotal == 0)
                    return new ValidationResult(VelnovioMobileResource.Relocate_NoItemsCantProceed);

                return null;
            }
        }

        /// <summary>
        /// Acts on the flags left by OnContinueValidate, so it assumes validation has just run for
        /// the same barcode.
        /// </summary>
        public override async Task OnContinue()
        {
            if (_isBatchManagementDataRequired)
            {
                await CoreMethods.PushPageModel<RelocateEnterBatchManagementDataViewModel>(ProcessModel);
                return;
            }

            if (_binExists)
            {
                // A bin picked from the suggestions skips the confirmation popup; a typed or
                // scanned bin must be confirmed, and declining leaves everything unchanged.
                if (!_suggestedBinsHelper.BinSelected && !await PopupHelper.ConfirmBin(Core, ScannedBarcode))
                    return;

                await HandleBin(ScannedBarcode);
                // Scanned items remain only when the relocation did not succeed.
                if (ProcessModel.ScannedItems.Count > 0)
                    return;
                // After a successful relocation the process restarts with the configured default
                // source bin before navigating back to the root.
                Init(new RelocateProcessModel(_appSettings.Value.RelocateSourceBin));
                await Core.Navigation.PopToRoot();
                return;
            }

            if (await HasContinousScanningAndBatchNumberUnique())
            {
                await CoreMethods.PushPageModel<RelocateEnterBatchManagementAndSerialViewModel>(ProcessModel);
                return;
            }

            // A plain item was accepted, so the screen is cleared for the next scan and the
            // destination suggestions for that item are shown.
            Reset();
            ShowSuggestedBins();
        }

        public override bool CanContinue(object param)
        {
            // Only presence is checked here; whether the barcode is a bin or a valid item, and
            // whether the quantity fits, is decided in OnContinueValidate.
            return !string.IsNullOrEmpty(ScannedBarcode);
        }

        private async Task<ValidationResult> HandleItem(string itemBarcode)
        {
            var itemInfoDto = await _itemsServiceClient.Value.GetItemInfo(itemBarcode, _appSettings.Value.LocationCode);

            if (itemInfoDto == null)
            {
                // With nothing scanned yet only an item is expected, so the message says the item
                // was not found; once items exist the barcode could have been meant as a bin.
                if (ProcessModel.ScannedItemsTotal == 0)
                    return new ValidationResult(VelnovioMobileResource.ItemInfo_NotFound);

                return new ValidationResult(VelnovioMobileResource.General_ItemOrBinNotExist);
            }

            var binItemQuantityResultDtos = (await _binService.Value
                .GetBinItemData(ProcessModel.SourceBin, itemInfoDto.Id))?.ToList();

            if (binItemQuantityResultDtos.IsNullOrEmpty())
                return new ValidationResult(VelnovioMobileResource.General_ItemNotFoundInBin);

            ProcessModel.ItemInfo = _mapper.Map<ItemInfoModel>(itemInfoDto);
            ProcessModel.CurrentBinItemData = binItemQuantityResultDtos;

            // Without batch management the first stock record in the source bin is used as the
            // source key and available quantity.
            var binItemData = ProcessModel.CurrentBinItemData.First();

            if (await _batchManagementService.Value.RequiresBatchManagementData(ProcessModel.ItemInfo))
            {
                var binManager =
                    new BatchManagementOnTakeOut(ProcessModel.ItemInfo, ProcessModel.CurrentBinItemData, true);

                // For batch-managed items the record is the one BatchManagementOnTakeOut matches
                // instead of the first record.
                binItemData = binManager.Match;

                if (binItemData == null)
                    return new ValidationResult(VelnovioMobileResource.BatchManagement_Validation_ItemNotFound);

                // When the user still has to enter batch data, batch number and best-before date
                // are prefilled only if all records in the bin share a single value. The method
                // then returns early, skipping the picklist check and leaving SourceBinItemKey and
                // QuantityInBin unset.
                if (binManager.RequiresEnteringBatchManagementData())
                {
                    var groupedByBatchNumber = ProcessModel.CurrentBinItemData.GroupBy(x => x.InventoryKey.BatchNumber);

                    if (groupedByBatchNumber.Count() == 1)
                        ProcessModel.ItemInfo.BatchNumber.Value = groupedByBatchNumber.First().Key;

                    var groupedByExpiryDate = ProcessModel.CurrentBinItemData.GroupBy(x => x.InventoryKey.BestBeforeDate);

                    if (groupedByExpiryDate.Count() == 1)
                        ProcessModel.ItemInfo.BestBeforeDate.Value = groupedByExpiryDate.First().Key;

                    _isBatchManagementDataRequired = true;
                    return null;
                }

                ProcessModel.ItemInfo.BatchNumber.Value = binItemData.InventoryKey.BatchNumber;
                ProcessModel.ItemInfo.BestBeforeDate.Value = binItemData.InventoryKey.BestBeforeDate;
            }

            if (!_isBatchManagementDataRequired & await HasContinousScanningAndBatchNumberUnique() == false )
            {
                var picklistQuantities =
                    await _activePicklistService.GetQuantitiesOrNullIfMatchesMultiple(
                        ProcessModel.SourceBin,
                        itemInfoDto.InventoryKey);

                // A null result means the inventory key matched more than one active picklist
                // quantity, which is reported as inconsistent batch data.
                if (picklistQuantities == null)
                    return new ValidationResult(VelnovioMobileResource.Validation_BatchManagementDataInconsistency);

                var existingItem = ProcessModel.ScannedItems
                    .FirstOrDefault(x => x.Key == itemInfoDto.InventoryKey);

                // The check covers the running total for this inventory key: with 3 already
                // scanned and Quantity 2, availability is validated for 5.
                var requestedQuantity = (existingItem?.Quantity ?? 0) + Quantity.Value;
                var activePicklistValidationMessage = picklistQuantities.ValidateAvailability(requestedQuantity,false);

                if (!string.IsNullOrEmpty(activePicklistValidationMessage))
                    return new ValidationResult(activePicklistValidationMessage);
            }

            // These are the values the caller passes to ValidateAndAddScannedItems as the
            // available quantity for this item.
            ProcessModel.SourceBinItemKey = binItemData.InventoryKey;
            ProcessModel.QuantityInBin = binItemData.Quantity;

            return null;
        }

        /// <summary>
        /// Sends one relocation request holding one stock operation per scanned item, each taking
        /// from the item's source bin key and putting to its own key.
        /// </summary>
        private async Task HandleBin(string bin)
        {
            ProcessModel.DestinationBin = bin;

            var dto = new RelocateItemDto
            {
                DestinationBin = bin,
                SourceBin = ProcessModel.SourceBin,
                StockOperationDtos = new List<RelocateStockOperationDto>()
            };

            foreach (var scannedItem in ProcessModel.ScannedItems)
            {
                dto.StockOperationDtos.Add(new RelocateStockOperationDto
                {
                    Quantity = scannedItem.Quantity,
                    UserName = _authenticationService.User.Username,
                    ItemId = scannedItem.Key.ItemId,
                    Reason = "velnovio Mobile",
                    LocationId = _appSettings.Value.LocationCode,
                    TakeFromStockInventoryKey = scannedItem.SourceBinKey,
                    PutToStockInventoryKey = scannedItem.Key
                });
            }

            if (await _itemsServiceClient.Value.Relocate(dto))
            {
                var sourceBinLabel = AlternativeBinLabelHelper.ProcessBinLabel(ProcessModel.SourceBin);
                var destBinLabel = AlternativeBinLabelHelper.ProcessBinLabel(ProcessModel.DestinationBin);

                var successText = string.Format(VelnovioMobileResource.Relocate_SuccessfullyRelocated,
                    ProcessModel.ScannedItems.Sum(x => x.Quantity), sourceBinLabel, destBinLabel);

                Core.Snackbar.Show(successText);
                // The scanned items are cleared only on success; OnContinue treats a non-empty
                // list afterwards as a failed relocation and keeps the user on the page.
                ProcessModel.ScannedItems.Clear();
            }
        }

        public bool IsBinSuggestionsVisible
        {
            get => _isBinSuggestionsVisible;
            set
            {
                _isBinSuggestionsVisible = value;
                RaisePropertyChanged(nameof(IsBinSuggestionsVisible));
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

        public string ItemInfoTitle => VelnovioMobileResource.ItemInfo_TitlePrevious;

        public bool HasAlreadyScannedItems
        {
            get => _hasAlreadyScannedItems;
            private set
            {
                _hasAlreadyScannedItems = value;
                RaisePropertyChanged(nameof(HasAlreadyScannedItems));
            }
        }

        /// <summary>
        /// Created once on first use. Each run loads suggestions for the last scanned item,
        /// excluding the source bin, unless they are already cached for that item, and then toggles
        /// the panel's visibility.
        /// </summary>
        public ICommand ShowBinSuggestionsCommand
        {
            get { return _showBinSuggestionsCommand ?? (_showBinSuggestionsCommand = new VelnovioVoidCommand(async _ =>
                {
                    if (ProcessModel.LastScannedItemId != _lastLoadedItemId || !_wasBinSuggestionsAlreadyLoaded)
                    {
                        var suggestedBins = (await _binService.Value.SuggestBinsOrEmptyMessage(
                            StockMovementOperationsEnum.RelocatePositive, ProcessModel.LastScannedItemId,
                            new[] {ProcessModel.SourceBin}))?.ToList();
                       
                        SuggestedBins.Clear();
                        suggestedBins.ForEach(x=>SuggestedBins.Add(x));

                        _wasBinSuggestionsAlreadyLoaded = true;
                        _lastLoadedItemId = ProcessModel.LastScannedItemId;
                    }

                    IsBinSuggestionsVisible = !IsBinSuggestionsVisible;
                }, this)); }
        }

        /// <summary>
        /// A removed last item resets the model, the quantity label is refreshed and suggestions
        /// are shown. The handler is attached on every appearance and detached in
        /// ViewIsDisappearing, so it is never attached twice.
        /// </summary>
        protected override void ViewIsAppearing(object sender, EventArgs e)
        {
            if (ProcessModel.LastScannedItemRemovedFlag)
            {
                ResetModel();
            }

            SetQuantityText();
            ShowSuggestedBins();

            ProcessModel.ScannedItems.CollectionChanged += ScannedItems_CollectionChanged_HasItems;

            base.ViewIsAppearing(sender, e);
        }

        protected override void ViewIsDisappearing(object sender, EventArgs e)
        {
            base.ViewIsDisappearing(sender, e);
            ProcessModel.ScannedItems.CollectionChanged -= ScannedItems_CollectionChanged_HasItems;
        }

        private void ScannedItems_CollectionChanged_HasItems(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            SetQuantityText();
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

        public ObservableCollection<BinModel> SuggestedBins { get; set; }

        /// <summary>
        /// Visibility is forced to false first, so the toggle inside the command always ends with
        /// the suggestions shown: false becomes true.
        /// </summary>
        private void ShowSuggestedBins()
        {
            if (!ProcessModel.ShouldDisplaySuggestedBins) return;

            IsBinSuggestionsVisible = false;
            ShowBinSuggestionsCommand.Execute(null);
        }

        public Task<bool> ShouldRestart()
        {
            return PromptToContinue(ProcessModel);
        }

        /// <summary>
        /// True only when the continuous scan with batch management setting is on and the current
        /// item carries the "Batch Number Unique" tag; ProcessModel.ItemInfo must already be set by
        /// HandleItem.
        /// </summary>
        private async Task<bool> HasContinousScanningAndBatchNumberUnique()
        {
            bool useContinousScanAndBatchManagementPref = await _velnovioSettingsService.GetValueAsBool(VelnovioDbSettingsEnum.USE_CONTINOUS_SCAN_AND_BATCH_MANAGEMENT_PREF);

            var hasBatchNumberUniqueTag = ProcessModel.ItemInfo.Tags.Contains("Batch Number Unique");

            return useContinousScanAndBatchManagementPref & hasBatchNumberUniqueTag;
        }

        /// <summary>
        /// Called when a suggested bin is chosen; it fills the scan field, which also re-evaluates
        /// whether continue is allowed.
        /// </summary>
        public void SetSelectedBin(string selectedBin)
        {
            ScannedBarcode = selectedBin;
        }

        /// <summary>
        /// Once any item is in the list, the label switches to the next-item wording and
        /// HasAlreadyScannedItems is updated to match.
        /// </summary>
        private void SetQuantityText()
        {
            if (ProcessModel.ScannedItems != null)
            {
                var hasAlreadyScannedItems = ProcessModel.ScannedItems.Count > 0;
                HasAlreadyScannedItems = hasAlreadyScannedItems;

                QuantityText = hasAlreadyScannedItems ?
                    VelnovioMobileResource.General_QuantityNextItem : VelnovioMobileResource.General_Quantity;
            }
        }

        public ICommand SuggestedBinSelectedCommand => _suggestedBinsHelper.SuggestedBinSelectedCommand;
    }
}
