/*
 * Drives the take-from-stock screen for entering quantity and item or bin, on top of
 * EnterQtyAndItemOrBinViewModelBase, and supplies the take-out operation and its hooks. When a bin
 * is entered, ValidateBin checks every scanned item against that bin's stock and against active
 * picklists. It records an error on each failing item rather than stopping at the first.
 * OnFinishProcess posts the operations through the items service client and reports the result,
 * and the other hooks route to the movement type page or to one of two batch management pages.
 * Whether the bin suggestions are expanded is kept in app settings between visits.
 */
using System.Linq;
using System.Threading.Tasks;
using velnovio.Infrastructure.Common.Standard.Enums;
using velnovio.Infrastructure.Common.Standard.Extensions;
using velnovio.Mobile.Features.Common.BasicStockOperations;
using velnovio.Mobile.Interfaces.Core.Services;
using velnovio.MobileShared;
using velnovio.MobileShared.Core;
using velnovio.MobileShared.Helpers;
using velnovio.MobileShared.Interfaces;
using velnovio.MobileShared.Models.Common;
using velnovio.MobileShared.Resources;
using velnovio.MobileShared.ServiceClient.Interfaces;
using velnovio.MobileShared.Services.Authentication;
using velnovio.MobileShared.Services.BatchManagement;
using velnovio.MobileShared.Services.CodeTables;
using velnovio.MobileShared.Services.Item;
using velnovio.MobileShared.Services.VelnovioSettings;
using velnovio.MobileShared.Services.Picklist;
using velnovio.MobileShared.Services.Stock;

namespace velnovio.Mobile.Features.TakeFromStock
{
    public class TakeFromStockEnterQtyAndItemOrBinViewModel : EnterQtyAndItemOrBinViewModelBase
    {
        private readonly IBatchManagementService _batchManagementService;
        private readonly IActivePicklistService _activePicklistService;

        public TakeFromStockEnterQtyAndItemOrBinViewModel(ICoreMobileServicesFactory coreFactory, System.Lazy<IItemsServiceClient> itemsServiceClient, System.Lazy<IStockOperationsService> stockOperationsService, IAppSettings appSettings,
            System.Lazy<IAuthenticationService> authenticationService, System.Lazy<IStockMovementTypeService> stockMovementService, System.Lazy<IBinService> binService, IBatchManagementService batchManagementService,
            IActivePicklistService activePicklistService, System.Lazy<IVelnovioSettingsService> settingsService, System.Lazy<IItemService> itemService) : base(coreFactory, itemsServiceClient, stockOperationsService, appSettings, authenticationService, 
            stockMovementService, settingsService, binService, itemService)
        {
            _batchManagementService = batchManagementService;
            _activePicklistService = activePicklistService;
            // The delegate writes whether bin suggestions are expanded into app settings, and Init
            // replays the stored value through ShowBinSuggestionsCommand so the suggestions open
            // as they were last left.
            _updateBinSuggestionVisibilitySetting = value => _appSettings.TakeFromStockSuggestedBinsExpanded = value;
        }
        
        public override void Init(object initData)
        {
            base.Init(initData);
            ShowBinSuggestionsCommand.Execute(_appSettings.TakeFromStockSuggestedBinsExpanded);
        }

        protected override void ViewIsAppearing(object sender, System.EventArgs e)
        {
            base.ViewIsAppearing(sender, e);

            // With nothing scanned there is nothing to take out, so each time the screen reappears
            // in that state it returns to the navigation root.
            if (ProcessModel.ScannedItemsTotal <= 0)
            {
                Core.Navigation.PopToRoot();
            }
        }

        protected override StockMovementOperationsEnum StockMovementOperation => StockMovementOperationsEnum.TakeOut;

        protected override async Task OnGoToStockMovement()
        {
            // The same ProcessModel is passed on, so the movement type page builds its DTO from
            // the items scanned here.
            await CoreMethods.PushPageModel<TakeFromStockMovementTypesViewModel>(ProcessModel, false, true);
        }

        protected override async Task OnFinishProcess(System.Collections.Generic.IList<velnovio.Infrastructure.Common.Standard.Dtos.StockOperations.StockOperationDto> dto)
        {
            await _itemsServiceClient.Value.TakeFromStock(dto);
            // The bin named in the message comes from the first operation, and
            // ProcessModel.BinName is used when dto is null or empty.
            var binName = dto?.FirstOrDefault()?.BinName ?? ProcessModel.BinName;
            var binLabel = AlternativeBinLabelHelper.ProcessBinLabel(binName);
            // The message combines the total quantity of all scanned items with the bin label
            // after alternative label processing.
            var message = string.Format(VelnovioMobileResource.Snackbar_TakeFromStock_SuccessMessage, ProcessModel.GetQuantityOfAllItems, binLabel);
            Core.Snackbar.Show(message);
        }

        protected override async Task<ValidationResult> ValidateBin(string binName)
        {
            // No items, no validation
            if (ProcessModel.ScannedItems.Count == 0)
            {
                return new ValidationResult();
            }

            // The bin is stored on the process model before any check, so it stays set even when
            // validation fails.
            ProcessModel.BinName = binName;
            var errorsWhileProcessing = false;

            // The loop never breaks, so every item is checked, in order, for presence in the bin,
            // then sufficient quantity, then active picklist availability. The first check that
            // fails sets that item's LastProcessingError and skips the rest of its checks.
            foreach (var scannedItem in ProcessModel.ScannedItems)
            {
                var binItemResult  = await _binService.Value.GetBinItemData(binName, scannedItem.Key.ItemId);
                // Several records may come back for the item, and only the one whose InventoryKey
                // equals the scanned key counts.
                var binItem  = binItemResult?.ToList().FirstOrDefault(x => x.InventoryKey.Equals(scannedItem.Key));
                
                if (binItemResult.IsNullOrEmpty() || binItem  == null)
                {
                    errorsWhileProcessing = true;
                    scannedItem.LastProcessingError = VelnovioMobileResource.Item_Validation_ItemNotFound;
                    continue;
                }

                // Example: with 5 scanned and 3 in the bin, the item gets the no-stock-in-bin
                // message naming the bin.
                if (binItem.Quantity < scannedItem.Quantity)
                {
                    errorsWhileProcessing = true;
                    scannedItem.LastProcessingError = string.Format(VelnovioMobileResource.General_NoStockInSpecificBin, binName);
                    continue;
                }

                var activePicklistValidationResult = await IsOnActivePicklist( binName, scannedItem);
                if (activePicklistValidationResult != null)
                {
                    errorsWhileProcessing = true;
                    scannedItem.LastProcessingError = activePicklistValidationResult.Message;
                    continue;
                }
            }

            // Any item failure produces one summary result, while the per-item messages stay on
            // the items.
            if (errorsWhileProcessing)
            {
                return new ValidationResult(VelnovioMobileResource.TakeFromStock_Validation_ScannedItemsHaveProblems);
            }

            // Null means every item passed, whereas an empty ValidationResult is returned when
            // there are no items at all.
            return null;
        }

        /// <summary>
        /// Returns null when the item may be taken from this bin, or a result carrying the message
        /// that blocks it.
        /// </summary>
        protected async Task<ValidationResult> IsOnActivePicklist(string binName, ScannedItemModel scannedItemModel)
        {
            var itemQuantity = await _activePicklistService.GetQuantitiesOrNullIfMatchesMultiple(binName, scannedItemModel.Key);
            // A null answer from the picklist service is reported as a batch management data
            // inconsistency.
            if (itemQuantity == null)
            {
                return new ValidationResult(VelnovioMobileResource.Validation_BatchManagementDataInconsistency);
            }
            // ValidateAvailability weighs the scanned quantity against the picklist quantities,
            // and a blank message means the quantity fits.
            var errorMessage = itemQuantity.ValidateAvailability(scannedItemModel.Quantity);
            if (!string.IsNullOrWhiteSpace(errorMessage))
            {
                return new ValidationResult(errorMessage);
            }

            return null;
        }

        protected override Task GoToBatchManagment()
        {
            // Items that require a serial number go to the page collecting batch data and serials,
            // and all other items go to the batch data page.
            if (ProcessModel.ItemInfo.SerialNumber.IsRequired)
            {
                return CoreMethods.PushPageModel<TakeFromStockEnterBatchManagementAndSerialViewModel>(ProcessModel, false, true);
            }

            return CoreMethods.PushPageModel<TakeFromStockEnterBatchManagementDataViewModel>(ProcessModel, false, true);
        }

        public override string ScanItemOrBinLabelText => VelnovioMobileResource.TakeFromStock_ScanItemOrBinLabelText;
    }
}
