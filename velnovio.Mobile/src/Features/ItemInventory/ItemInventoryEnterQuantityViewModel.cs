/*
 * Handles the quantity-entry step of an item inventory: it validates the entered quantity, checks
 * it against the active picklist's quantities for the item in this bin, and submits the result
 * through the inventory service. All steps read and write the shared ItemInventoryProcessModel,
 * and OnContinue shows a confirmation and navigates away.
 */
using System.Linq;
using System.Threading.Tasks;
using AutoMapper;
using Microsoft.AppCenter.Analytics;
using velnovio.Infrastructure.Common.Standard.Dtos.Core;
using velnovio.Mobile.Core.Mvvm;
using velnovio.Mobile.Features.Common.Search;
using velnovio.Mobile.Interfaces.Core.Services;
using velnovio.MobileShared.Core;
using velnovio.MobileShared.Models.Common;
using velnovio.MobileShared.Resources;
using velnovio.MobileShared.Services.Inventory;
using velnovio.MobileShared.Services.VelnovioSettings;
using velnovio.MobileShared.Services.Picklist;

namespace velnovio.Mobile.Features.ItemInventory
{
    public class ItemInventoryEnterQuantityViewModel : ProcessViewModelBase<ItemInventoryProcessModel>
    {
        private readonly IInventoryService _inventoryService;
        private readonly IVelnovioSettingsService _settingsService;
        private readonly IActivePicklistService _activePicklistService;
        private readonly IMapper _mapper;
        private int? _quantity;

        public ItemInventoryEnterQuantityViewModel(
            ICoreMobileServicesFactory coreFactory,
            IInventoryService inventoryService,
            IVelnovioSettingsService settingsService,
            IActivePicklistService activePicklistService,
            IMapper mapper)
            : base(coreFactory)
        {
            _inventoryService = inventoryService;
            _settingsService = settingsService;
            _activePicklistService = activePicklistService;
            _mapper = mapper;
        }

        /// <summary>
        /// Returns null when every check passes; any non-null result stops the step. The order
        /// matters because the format check guarantees Quantity has a value before Quantity.Value
        /// is read below.
        /// </summary>
        protected override async Task<ValidationResult> OnContinueValidate()
        {
            var result = await Helpers.ValidationHelper.ValidateQuantity(Quantity, _settingsService, true);
            if (result != null) return result;

            // A null result means the bin and inventory key match more than one entry, which is
            // reported as inconsistent batch data.
            var quantities = await _activePicklistService.GetQuantitiesOrNullIfMatchesMultiple(ProcessModel.Bin.Name, ProcessModel.ItemInfo.InventoryKey);
            if (quantities == null) return new ValidationResult(VelnovioMobileResource.Validation_BatchManagementDataInconsistency);

            //Calculate the new item quantity
            var newQuantityToBin = CurrentItemQuantityInBin - Quantity.Value;
            // Checks the bin quantity minus the entered amount, e.g. 10 in the bin and 4 entered
            // gives 6; a non-empty string is the error message.
            var quantityValidationResult = quantities.ValidateAvailability(newQuantityToBin, true);
            if (!string.IsNullOrEmpty(quantityValidationResult)) return new ValidationResult(quantityValidationResult);

            ProcessModel.Quantity = Quantity.Value;
            // The quantity is copied into the process model first because the mapper builds the
            // submitted item from it; a failed submit returns an empty result that still blocks
            // continuing.
            if (!await _inventoryService.Finish(ProcessModel.Bin, false, new[] { _mapper.Map<ScannedItemModel>(ProcessModel) }))
                return new ValidationResult();

            return null;
        }

        public override async Task OnContinue()
        {
            Core.Snackbar.Show(string.Format(VelnovioMobileResource.Snackbar_ItemInventory_SuccessMessage, ProcessModel.Barcode));
            
            // The flag decides whether the user goes back to the stock shortage list or to the
            // root page.
            if (ProcessModel.ReturnToStockShortagesFlag)
                await Core.Navigation.ReturnToPage<StockShortageListViewModel>(null);
            else
                await Core.Navigation.PopToRoot();
        }

        public int? Quantity
        {
            get { return _quantity; }
            // Refreshes whether the continue command can run each time the entry changes.
            set { _quantity = value; RaisePropertyChanged(); ChangeContinueCanExecute(); }
        }

        public int CurrentItemQuantityInBin
        {
            // Matches on item id, batch number and best-before date, taking each optional value
            // only when required; returns 0 if the bin list is null or has no match.
            get
            {
                var currentInventoryKey = new InventoryKey(ProcessModel.ItemInfo.Id, ProcessModel.ItemInfo.BatchNumber.ValueIfRequiredOrDefault, ProcessModel.ItemInfo.BestBeforeDate.ValueIfRequiredOrDefault);
                return ProcessModel.ItemsCurrentlyInBin?.FirstOrDefault(x => currentInventoryKey.Equals(x.InventoryKey))?.Quantity ?? 0;
            }
            
        }
    }
}
