/*
 * Drives the page where a bin and quantity are entered for an on-demand delivery item and the item
 * is put to stock. Init takes the item's first special-info entry, or builds an Ambient one when
 * the list is empty, and makes a classification label from it. Continuing checks the bin, the
 * stock operation limit and the special-info quantity, then maps ProcessModel to a scanned item,
 * submits it through the delivery service and replaces ProcessModel with the result. OnContinue
 * then uses up the special-info quantity and pops back. Validation reads ProcessModel.BinName,
 * which only the Bin setter fills.
 */
using AutoMapper;
using velnovio.Infrastructure.Common.Standard.Core;
using velnovio.Infrastructure.Common.Standard.Dtos.Delivery;
using velnovio.Infrastructure.Common.Standard.Enums;
using velnovio.Infrastructure.Common.Standard.Enums.Delivery;
using velnovio.Infrastructure.Common.Standard.Resources;
using velnovio.Mobile.Interfaces.Core.Services;
using velnovio.Mobile.Services.Delivery;
using velnovio.MobileShared.Core;
using velnovio.MobileShared.Helpers;
using velnovio.MobileShared.Interfaces;
using velnovio.MobileShared.Models.Common;
using velnovio.MobileShared.Resources;
using velnovio.MobileShared.Services.VelnovioSettings;
using velnovio.MobileShared.Services.Stock;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace velnovio.Mobile.Features.Delivery
{
    public class OnDemandDeliveryEnterBinViewModel : DeliveryToolbarViewModelBase
    {
        private readonly IBinService _binService;
        private readonly IAppSettings _appSettings;
        private readonly IVelnovioSettingsService _velnovioSettings;
        private readonly IMapper _mapper;
        private string _bin;
        private string _itemClassification;
        private int _quantity;
        private ItemSpecialInfoDto _currentItemSpecialInfo;
        /// <summary>
        /// Loaded once in Init from the MaxStockOperationLimit setting; any Quantity above it fails
        /// validation.
        /// </summary>
        private int _maxStockOperationLimit;
        private DeliveryItemDto _currentItem;

        public OnDemandDeliveryEnterBinViewModel(ICoreMobileServicesFactory coreFactory, IDeliveryService deliveryService, IAppSettings appSettings, IVelnovioSettingsService velnovioSettings, IBinService binService, IMapper mapper) : base(coreFactory, deliveryService)
        {
            _appSettings = appSettings;
            _velnovioSettings = velnovioSettings;
            _binService = binService;
            _mapper = mapper;
        }

        /// <summary>
        /// Because this is async void, callers cannot await it: the settings read and any alert
        /// finish after Init has returned, and _maxStockOperationLimit keeps its default of 0 until
        /// then.
        /// </summary>
        public override async void Init(object initData)
        {
            base.Init(initData);

            // This is null when DeliveryLines is null or when no line carries the current item's
            // Id.
            _currentItem = ProcessModel.DeliveryLines
                ?.FirstOrDefault(x => x.ItemId == ProcessModel.ItemInfo.Id);
            Quantity = _appSettings.DefaultQuantity;
            _maxStockOperationLimit = await _velnovioSettings.GetValue<int>(VelnovioDbSettingsEnum.MaxStockOperationLimit);

            // A null list ends the page: the batch-management page is taken off the stack before
            // popping, so the user goes back past it.
            if (ProcessModel.ItemSpecialInfo == null)
            {
                await CoreMethods.DisplayAlert("Error", "No special info found for item", "OK");
                CoreMethods.RemoveFromNavigation<DeliveryEnterBatchManagementDataViewModel>();
                await CoreMethods.PopPageModel(ProcessModel);
                return;
            }

            // An empty list is treated as Ambient. The new entry lives only in
            // _currentItemSpecialInfo and is never added to the list, so the next block and
            // OnContinue still see an empty list.
            if (!ProcessModel.ItemSpecialInfo.Any())
            {
                // Gets the translated text from the LocalizedDescriptionAttribute on the Ambient
                // enum field. That field must carry the attribute, because the first array element
                // is read directly.
                var attributes = (LocalizedDescriptionAttribute[])OnDemandDeliveryClassification.Ambient.GetType().GetField(OnDemandDeliveryClassification.Ambient.ToString()).GetCustomAttributes(typeof(LocalizedDescriptionAttribute), false);
                _currentItemSpecialInfo = new ItemSpecialInfoDto()
                {
                    ClassificationDescription = attributes[0].TranslatedDescription,
                    Classification = OnDemandDeliveryClassification.Ambient
                };
                ItemClassification += _currentItemSpecialInfo.ClassificationDescription;
            }

            if (ProcessModel.ItemSpecialInfo.Any())
            {
                _currentItemSpecialInfo = ProcessModel.ItemSpecialInfo.First();
                var currentClassificationDescription = ItemClassification;
                // Appends the first entry's description, adding " qty: N" only when its Quantity
                // is positive. For example, description "X" with Quantity 5 on an empty label
                // gives "X qty: 5", and with Quantity 0 it gives just "X".
                ItemClassification = $"{currentClassificationDescription}{(_currentItemSpecialInfo.Quantity > 0 ? $"{_currentItemSpecialInfo.ClassificationDescription} qty: {_currentItemSpecialInfo.Quantity}" : $"{_currentItemSpecialInfo.ClassificationDescription}")}";
            }
        }

        /// <summary>
        /// The checks run in order and the first failure is returned. The item is added and
        /// submitted only after all of them pass, so a failed check leaves ScannedItems unchanged.
        /// </summary>
        protected override async Task<ValidationResult> OnContinueValidate()
        {
            // Uses ProcessModel.BinName, which the Bin setter keeps equal to Bin.
            if (!await _binService.BinExists(ProcessModel.BinName))
            {
                return new ValidationResult(VelnovioMobileResource.General_BinNotExist);
            }

            if (Quantity > _maxStockOperationLimit)
            {
                return new ValidationResult(string.Format(VelnovioMobileResource.General_Validation_MaxStockOperationLimit, _maxStockOperationLimit));
            }

            // Ambient items have no quantity cap of their own. Other classifications cannot go
            // above the entry's remaining Quantity; for example, 6 against 5 fails.
            if (_currentItemSpecialInfo.Classification != OnDemandDeliveryClassification.Ambient &&
                Quantity > _currentItemSpecialInfo.Quantity)
            {
                return new ValidationResult(VelnovioResource.Replenishment_InvalidQty);
            }

            // The quantity is written to ProcessModel before mapping so that the scanned item
            // carries it.
            ProcessModel.Quantity = Quantity;
            
            var selectedItem = _mapper.Map<ScannedItemModel>(ProcessModel);
            ProcessModel.AddScannedItem(selectedItem);
            // These totals are taken before the submit call, because ProcessModel is replaced by
            // its result afterwards; they feed the failure and success messages.
            var quantity = ProcessModel.ScannedItems.Sum(x => x.Quantity);
            var itemCount = ProcessModel.ScannedItems.Count();

            // With cross-dock batch mode on, the same submit call is wrapped in RunWithDiagnostics
            // under the "Cross Docking" labels; otherwise it runs directly.
            var batchMode = await _velnovioSettings.GetValueAsBool(VelnovioDbSettingsEnum.CrossDockBatchModeEnabled);

            Func<Task<DeliveryProcessModel>> submitItemTask = () => DeliveryService.SubmitAndClearScannedItems(ProcessModel);

            var result = batchMode 
                ? await this.RunWithDiagnostics(submitItemTask, "Cross Docking", "Delivery Service API call - Submit Items") 
                : await submitItemTask();

            // A null result counts as failure. The message reports the item count, and the scanned
            // items are cleared so they are not carried into the next attempt.
            if (result == null)
            {
                var error = new ValidationResult(string.Format(VelnovioMobileResource.Delivery_PutToStockFailed, itemCount));
                ProcessModel.ScannedItems.Clear();
                return error;
            }

            ProcessModel = result;

            var binLabel = AlternativeBinLabelHelper.ProcessBinLabel(Bin);

            // The message shows the item count, the summed quantity and the label that
            // AlternativeBinLabelHelper derives from Bin.
            Core.Snackbar.Show(string.Format(VelnovioMobileResource.Snackbar_PutToStock_SuccessMessage, itemCount, quantity, binLabel));

            // On the success path null is returned in place of a ValidationResult.
            return null;
        }

        /// <summary>
        /// The setter copies the value into ProcessModel.BinName and re-evaluates Continue, which
        /// CanContinue allows only for a non-blank bin.
        /// </summary>
        public string Bin
        {
            get { return _bin; }
            set
            {
                if (_bin != value)
                {
                    _bin = value;
                    ProcessModel.BinName = value;
                    RaisePropertyChanged(nameof(Bin));
                    ChangeContinueCanExecute();
                }
            }
        }
        
        /// <summary>
        /// Item should have at least one special info. This item special info ready to process.
        /// It means if multiple special info with different quantity are available, quantity will be decrease to zero so while processing,
        /// lower quantity will pick.
        /// </summary>
        public override async Task OnContinue()
        {
            // Because && binds tighter than ||, the first entry is removed when the list is not
            // empty and either Quantity exactly uses it up or it is Ambient. Otherwise an entry
            // larger than Quantity is reduced; for example, 5 with Quantity 3 leaves 2. An entry
            // smaller than Quantity is left as it is.
            if (ProcessModel.ItemSpecialInfo.Any() && _currentItemSpecialInfo.Quantity == Quantity ||
                ProcessModel.ItemSpecialInfo.Any() && _currentItemSpecialInfo.Classification == OnDemandDeliveryClassification.Ambient)
            {
                ProcessModel.ItemSpecialInfo.RemoveAt(0);
            }

            else if (ProcessModel.ItemSpecialInfo.Any() && _currentItemSpecialInfo.Quantity > Quantity)
            {
                (ProcessModel.ItemSpecialInfo.First() as ItemSpecialInfoDto).Quantity -= Quantity;
            }

            // The cached delivery line is cleared, so CurrentItem reads null after leaving the
            // page.
            _currentItem = null;
            // The batch management and serial pages are dropped from the stack so going back skips them.
            CoreMethods.RemoveFromNavigation<DeliveryEnterBatchManagementDataViewModel>();
            CoreMethods.RemoveFromNavigation<DeliveryEnterBatchManagementAndSerialViewModel>();
            await CoreMethods.PopPageModel(ProcessModel);
        }

        public override bool CanContinue(object param)
        {
            return !string.IsNullOrWhiteSpace(Bin);
        }

        public string SpecialTag
        {
            get
            {
                // Reads the AdditionalInfoTag setting synchronously through Result on every get.
                // It returns the first item tag that matches it after trimming, ignoring case, and
                // null when ItemInfo or Tags is null or nothing matches.
                var addtitionalInfoTag = _velnovioSettings.GetValue(VelnovioDbSettingsEnum.AdditionalInfoTag).Result?.Trim();
                return ProcessModel.ItemInfo?.Tags?.FirstOrDefault(x =>
                    x != null && x.Trim().Equals(addtitionalInfoTag, StringComparison.OrdinalIgnoreCase));
            }
        }

        public bool IsSpecialTagVisible => !string.IsNullOrWhiteSpace(SpecialTag);

        public string ItemClassification
        {
            get { return _itemClassification; }
            set
            {
                if (value != _itemClassification)
                {
                    _itemClassification = value;
                    RaisePropertyChanged(nameof(ItemClassification));
                }
            }
        }
        
        /// <summary>
        /// Unlike the other setters this one has no equality check, so every assignment raises a
        /// change notification and re-evaluates Continue.
        /// </summary>
        public int Quantity
        {
            get { return _quantity; }
            set
            {
                _quantity = value;
                RaisePropertyChanged(nameof(Quantity));
                ChangeContinueCanExecute();
            }
        }
        
        /// <summary>
        /// Holds either the first ItemSpecialInfo entry chosen in Init or the Ambient one built
        /// there; it is null if Init returned early on a null list.
        /// </summary>
        public ItemSpecialInfoDto CurrentItemSpecialInfo => _currentItemSpecialInfo;

        public DeliveryItemDto CurrentItem => _currentItem;
    }
}
