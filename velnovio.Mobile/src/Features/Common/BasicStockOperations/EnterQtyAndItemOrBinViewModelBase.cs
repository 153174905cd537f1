/*
 * A view-model base for a scan screen where the user enters a quantity and scans either an item
 * barcode or a bin name. On Continue, validation first asks the bin service whether the code is a
 * bin. For a bin, it validates the bin and then finishes the operation: optional bin confirmation,
 * optional stock movement type selection, then DTOs built from the process model and handed to the
 * subclass. For an item, it loads and validates the item and the quantity, then either goes to
 * batch management or adds the item and clears the inputs for the next scan. OnContinue reads the
 * _binExists flag that OnContinueValidate sets, so the two are expected to run in that order.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using AutoMapper;
using velnovio.Infrastructure.Common.Standard.Core;
using velnovio.Infrastructure.Common.Standard.Dtos.StockOperations;
using velnovio.Infrastructure.Common.Standard.Enums;
using velnovio.Infrastructure.Common.Standard.Interfaces.Core;
using velnovio.Infrastructure.Common.Standard.ValueObjects;
using velnovio.Mobile.Core;
using velnovio.Mobile.Helpers;
using velnovio.Mobile.Interfaces.Core.Services;
using velnovio.Mobile.Validators;
using velnovio.MobileShared.Core;
using velnovio.MobileShared.Interfaces;
using velnovio.MobileShared.Interfaces.Core;
using velnovio.MobileShared.Models.Common;
using velnovio.MobileShared.Resources;
using velnovio.MobileShared.ServiceClient.Interfaces;
using velnovio.MobileShared.Services.Authentication;
using velnovio.MobileShared.Services.CodeTables;
using velnovio.MobileShared.Services.Item;
using velnovio.MobileShared.Services.VelnovioSettings;
using velnovio.MobileShared.Services.Stock;

namespace velnovio.Mobile.Features.Common.BasicStockOperations
{
    /// <summary>
    /// Subclasses supply the operation kind, bin validation and the steps for batch data, movement
    /// type choice and finishing; suggested bins feed back through SetSelectedBin.
    /// </summary>
    public abstract class EnterQtyAndItemOrBinViewModelBase : BasicStockOperationToolbarModel, ISuggestedBinCapability
    {
        protected readonly Lazy<IVelnovioSettingsService> _settingsService;

        protected readonly Lazy<IBinService> _binService;

        protected readonly Lazy<IItemsServiceClient> _itemsServiceClient;

        readonly Lazy<IItemService> _itemService;

        readonly Lazy<IAuthenticationService> _authenticationService;

        readonly Lazy<IStockMovementTypeService> _stockMovementService;

        readonly Lazy<IStockOperationsService> _stockOperationsService;

        protected readonly IAppSettings _appSettings;

        /// <summary>
        /// Set on every validation and read by OnContinue to choose between the item branch and the
        /// finish branch.
        /// </summary>
        bool _binExists = false;

        /// <summary>
        /// Receives each new value of IsBinSuggestionsVisible; it is never assigned here, so it
        /// stays null unless a subclass sets it.
        /// </summary>
        protected Action<bool> _updateBinSuggestionVisibilitySetting;

        bool _isBinSuggestionsVisible;


        /// <summary>
        /// Suggestions are fetched at most once per instance; ResetModel does not clear this flag,
        /// so later toggles show the first list again.
        /// </summary>
        bool _wasBinSuggestionsAlreadyLoaded;
        ICommand _showBinSuggestionsCommand;
        /// <summary>
        /// Set in OnContinue from the item service and the continuous-scanning check; ResetModel
        /// clears it.
        /// </summary>
        protected bool IsBatchManagementDataRequired;

        protected EnterQtyAndItemOrBinViewModelBase(
            ICoreMobileServicesFactory coreFactory,
            Lazy<IItemsServiceClient> itemsServiceClient,
            Lazy<IStockOperationsService> stockOperationsService,
            IAppSettings appSettings,
            Lazy<IAuthenticationService> authenticationService,
            Lazy<IStockMovementTypeService> stockMovementService,
            Lazy<IVelnovioSettingsService> settingsService,
            Lazy<IBinService> binService,
            Lazy<IItemService> itemService)
            : base(coreFactory, settingsService)
        {
            _itemsServiceClient = itemsServiceClient;
            _stockOperationsService = stockOperationsService;
            _appSettings = appSettings;
            _authenticationService = authenticationService;
            _stockMovementService = stockMovementService;
            // Assigned to the field, so no change notification or Continue re-evaluation happens
            // during construction.
            _quantity = appSettings.DefaultQuantity;
            _settingsService = settingsService;
            _binService = binService;
            _itemService = itemService;

            SuggestedBins = new ObservableCollection<BinModel>();
            // The helper is given ContinueCommand, and its BinSelected flag later lets OnContinue
            // skip the bin confirmation popup.
            _suggestedBinsHelper = new SuggestedBinsHelper(this, Core, ContinueCommand);
        }

        public override void Init(object initData)
        {
            base.Init(initData);
            // Starts from the item already held by the process model instead of an empty one.
            ResetItemInfo();
        }

        void ResetItemInfo()
        {
            ResetItemInfoOptionalFields();
            // Keeping the process model's item here lets OnContinueValidate skip a service lookup
            // when the same item is scanned again.
            _itemInfoModel = ((BasicStockOperationProcessModel)ProcessModel).ItemInfo;
            RaisePropertyChanged(nameof(ItemInfo));
        }

        /// <summary>
        /// Clears the scan inputs for the next item; the scanned items already collected in the
        /// process model are left in place.
        /// </summary>
        void ResetModel()
        {
            ScannedCode = string.Empty;
            Quantity = _appSettings.DefaultQuantity;
            IsBatchManagementDataRequired = false;

            ResetItemInfo();

            ScannedItemsCommand.ChangeCanExecute();
            RestartCommand.ChangeCanExecute();
        }

        public void Reset()
        {
            ResetModel();
            this.Core.Navigation.NotifySamePageRebound();
        }

        protected abstract StockMovementOperationsEnum StockMovementOperation { get; }
        protected abstract Task OnGoToStockMovement();
        protected abstract Task GoToBatchManagment();
        protected abstract Task OnFinishProcess(IList<StockOperationDto> dto);
        protected abstract Task<ValidationResult> ValidateBin(string binName);

        /// <summary>
        /// Returns null when the input passes, otherwise the first failing ValidationResult.
        /// </summary>
        protected override async Task<ValidationResult> OnContinueValidate()
        {
            //Check if its a bin
            _binExists = await _binService.Value.BinExists(ScannedCode);
            //If its a bin validate as so
            if (_binExists)
            {
                ProcessModel.ResetProcessingErrors();

                // The subclass decides whether this bin suits its operation; any non-null result
                // stops the flow.
                ValidationResult validationResult = await ValidateBin(ScannedCode);

                if (validationResult != null)
                    return validationResult;

                // A valid bin with no scanned items would finish an empty operation, so it is
                // rejected.
                if (ProcessModel.ScannedItemsTotal == 0)
                    return new ValidationResult(VelnovioMobileResource.Relocate_NoItemsCantProceed);

                // Null means the bin is accepted and OnContinue will take the finish branch.
                return null;
            }

            //if its aproceed with the validations bellow

            //If it is not abatch scanning continue, do not allow the user to scan invalid bins
            if (!AllowBatchScanningPermission)
                return new ValidationResult(VelnovioMobileResource.General_BinNotExist);

            //Try to get the item
            //Workaround item code with wildcard
            if (!(ProcessModel?.ItemInfo?.Barcodes?.Where(x => x.Scannable) is { } itemBarcodes) ||
                itemBarcodes.All(x => x.Value != ScannedCode))
                _itemInfoModel = await _itemService.Value.GetItemInfo(ScannedCode);

            //Item validations
            ValidationResult result = new ItemValidator(_itemInfoModel).Validate();
            // _itemInfoModel is either freshly fetched or, when the code matches a scannable
            // barcode of the current item, the one kept by ResetItemInfo; for example, rescanning
            // that item's barcode skips the service call.
            if (result != null)
                return result;

            //Validation for Quantity
            result = await ValidationHelper.ValidateQuantityWithScannedItems(_itemInfoModel.Id, Quantity,
                    ProcessModel.ScannedItems, _settingsService.Value);

            // The entered quantity is checked against the items already scanned for the same item
            // id, using the shared settings service.
            if (result != null)
                return result;

            return null;
        }

        /// <summary>
        /// The item branch adds one scanned line or hands off to batch entry; the bin branch closes
        /// the whole operation.
        /// </summary>
        public override async Task OnContinue()
        {
            //Valid to get into the List of Products
            if (!_binExists)
            {

                // AutoMapper creates a new ItemInfoModel from the validated item, so later edits
                // to the process model's copy do not touch _itemInfoModel.
                ProcessModel.ItemInfo = ServiceLocator.Instance.Resolve<IMapper>().Map<ItemInfoModel>(_itemInfoModel);

                IsBatchManagementDataRequired = await _itemService.Value.ShouldDisplayBatchManagement(((BasicStockOperationProcessModel)ProcessModel).ItemInfo);

                ProcessModel.Barcode = ScannedCode;
                ProcessModel.Quantity = Quantity.Value;

                // When this check passes, batch data and the serial number become mandatory.
                // Otherwise the serial number is explicitly marked not required, whatever the
                // mapped item carried.
                if(await HasContinousScanningAndBatchNumberUnique())
                {
                    IsBatchManagementDataRequired = true;
                    ProcessModel.ItemInfo.SerialNumber.IsRequired = true;
                }
                else
                {
                    ProcessModel.ItemInfo.SerialNumber.IsRequired = false;
                }

                // The batch screen takes over from here, so the item is neither added nor reset at
                // this point.
                if (IsBatchManagementDataRequired)
                {
                    await GoToBatchManagment();
                    return;
                }

                // Without batch data, the item is added at once and the inputs are cleared for the
                // next scan.
                HandleAddScannedItem(false);

                Reset();

                return;
            }
            //finish the process

            //Only ask to confirm the Bin once if the bin was not selected already as SuggestedBin
            if (!_suggestedBinsHelper.BinSelected && !await PopupHelper.ConfirmBin(Core, ScannedCode))
                return;

            // The type is asked in the UI only when the service requires it and none was
            // preselected; the method then returns without finishing.
            if (await _stockOperationsService.Value.ShouldAskOperationTypeInGui(StockMovementOperation) &&
                ProcessModel.PreselectedStockMovementType == null)
            {
                ProcessModel.StockMovementTypes = await _stockMovementService.Value.GetModels(StockMovementOperation);
                await OnGoToStockMovement();
                return;
            }

            int smoId = await _stockOperationsService.Value.GetOperationId(StockMovementOperation);
            // A preselected type's Id wins; otherwise the operation's default type is fetched.
            int smtId = ProcessModel.PreselectedStockMovementType == null ? await _stockOperationsService.Value.GetDefaultType(StockMovementOperation) : ProcessModel.PreselectedStockMovementType.Id;

            // The DTOs carry the operation and type ids, the configured location code and the
            // current user's name.
            var dto = ((BasicStockOperationProcessModel)ProcessModel).ToDto(smoId, smtId, _appSettings.LocationCode, _authenticationService.Value.User.Username);

            await OnFinishProcess(dto);
            // After the subclass finishes, navigation returns to the root page.
            await this.Core.Navigation.PopToRoot(true);
        }

        /// <summary>
        /// Only the scanned code gates Continue; for example, "   " disables it, while a missing
        /// quantity is left to validation.
        /// </summary>
        public override bool CanContinue(object param)
            => !string.IsNullOrWhiteSpace(ScannedCode);

        string _scannedCode;
        /// <summary>
        /// Both this setter and Quantity's re-evaluate Continue on every change.
        /// </summary>
        public string ScannedCode
        {
            get => _scannedCode;
            set
            {
                _scannedCode = value;
                RaisePropertyChanged(nameof(ScannedCode));
                ChangeContinueCanExecute();
            }
        }

        int? _quantity;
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
        /// The callback receives the value before the property change is raised.
        /// </summary>
        public bool IsBinSuggestionsVisible
        {
            get => _isBinSuggestionsVisible;
            set
            {
                _isBinSuggestionsVisible = value;
                _updateBinSuggestionVisibilitySetting?.Invoke(value);
                RaisePropertyChanged(nameof(IsBinSuggestionsVisible));
            }
        }

        /// <summary>
        /// Created on first access; a bool argument forces the visibility, and a null argument
        /// toggles it.
        /// </summary>
        public ICommand ShowBinSuggestionsCommand => _showBinSuggestionsCommand ??= new VelnovioTaskCommand(
            arg => ToggleSuggestedBins((bool?)arg));

        /// <summary>
        /// On the first call, it loads suggestions for the current item and operation, then sets or
        /// flips visibility. For example, a first call with null on a hidden panel loads and shows;
        /// a second call hides it without reloading.
        /// </summary>
        async Task ToggleSuggestedBins(bool? visibilityOverride = null)
        {
            if (!_wasBinSuggestionsAlreadyLoaded)
            {
                var suggestedBins = (await _binService.Value
                    .SuggestBinsOrEmptyMessage(StockMovementOperation, ProcessModel.ItemInfo.Id))?.ToList();

                SuggestedBins.Clear();

                // Only PutToStock marks bins; for example, a bin quantity of 3 against a last
                // scanned quantity of 5 gives true, and a null quantity gives false.
                if (StockMovementOperation == StockMovementOperationsEnum.PutToStock && suggestedBins != null)
                {
                    foreach (var bin in suggestedBins)
                    {
                        // if there is no quantity defined then its a legacy API
                        bin.HasRequestedQuantity = bin.Quantity < ProcessModel.LastScannedItemQuantity && bin.Quantity != null;
                    }
                }

                // A null result leaves the collection empty but still marks the suggestions as
                // loaded.
                suggestedBins?.ForEach(x => this.SuggestedBins.Add(x));
                _wasBinSuggestionsAlreadyLoaded = true;
            }
            IsBinSuggestionsVisible = visibilityOverride ?? !IsBinSuggestionsVisible;
        }

        public ObservableCollection<BinModel> SuggestedBins { get; set; }

        ItemInfoModel _itemInfoModel;

        /// <summary>
        /// Each read writes the entered-quantity label and LastScannedItemQuantity as text onto the
        /// process model's item before returning it.
        /// </summary>
        public ItemInfoModel ItemInfo
        {
            get
            {
                var itemInfo = ((BasicStockOperationProcessModel)ProcessModel).ItemInfo;

                if (itemInfo is not null)
                {
                    itemInfo.AdditionalInfoName = VelnovioMobileResource.General_EnteredQuantity;
                    itemInfo.AdditionalInfoValue = ProcessModel.LastScannedItemQuantity.ToString();
                }

                return itemInfo;
            }
        }

        /// <summary>
        /// When overridden to false, any code that is not a bin is rejected with the bin-not-exist
        /// message.
        /// </summary>
        public virtual bool AllowBatchScanningPermission => true;

        /// <summary>
        /// Putting the bin into ScannedCode re-evaluates Continue, so a chosen suggestion can be
        /// continued directly.
        /// </summary>
        public void SetSelectedBin(string selectedBin)
        {
            ScannedCode = selectedBin;
        }

        public virtual string ScanItemOrBinLabelText => VelnovioMobileResource.Relocate_ScanItemOrBinLabelText_ScanItemOrBin;
        readonly SuggestedBinsHelper _suggestedBinsHelper;
        public ICommand SuggestedBinSelectedCommand => _suggestedBinsHelper.SuggestedBinSelectedCommand;
    }
}
