/*
 * Drives the relocate step where a batch number and best-before date are entered for the quantity
 * being moved. The values are held locally and checked against the source bin's contents. The
 * match must hold at least the requested quantity and pass the active picklist's availability
 * check. On continue, the match and resolved values are stored on ProcessModel, the item is
 * recorded as scanned, and the quantity page is opened.
 */
using System;
using System.Threading.Tasks;
using velnovio.Infrastructure.Common.Standard.Dtos.Core;
using velnovio.Mobile.Interfaces.Core.Services;
using velnovio.MobileShared.Core;
using velnovio.MobileShared.Core.Models;
using velnovio.MobileShared.Interfaces;
using velnovio.MobileShared.Resources;
using velnovio.MobileShared.Services.BatchManagement;
using velnovio.MobileShared.Services.Picklist;
using velnovio.Infrastructure.Common.Standard.Dtos.Bins;

namespace velnovio.Mobile.Features.Relocate
{
    public class RelocateEnterBatchManagementDataViewModel : RelocateToolbarViewModelBase
    {
        private readonly IBatchManagementService _batchManagementService;
        private readonly IActivePicklistService _activePicklistService;
        private string _batchNumber;
        private DateTime? _bestBeforeDate;

        /// <summary>
        /// References to the item info's fields, kept for their required flags in CanContinue.
        /// </summary>
        private OptionalField<string> _itemBatchNumber;
        private OptionalField<DateTime?> _itemBestBeforeDate;
        /// <summary>
        /// Set by OnContinueValidate and read by OnContinue, so continuing depends on validation
        /// having found a match first.
        /// </summary>
        private BinItemQuantityResultDto _itemFound;

        public RelocateEnterBatchManagementDataViewModel(
            ICoreMobileServicesFactory coreFactory,
            Lazy<IAppSettings> appSettings,
            IBatchManagementService batchManagementService,
            IActivePicklistService activePicklistService)
            : base(coreFactory, appSettings)
        {
            _batchManagementService = batchManagementService;
            _activePicklistService = activePicklistService;
        }

        public override void Init(object initData)
        {
            base.Init(initData);
            _itemBatchNumber = ProcessModel.ItemInfo.BatchNumber;
            _itemBestBeforeDate = ProcessModel.ItemInfo.BestBeforeDate;
            BatchNumber = _itemBatchNumber.Value;
            // Defaults to the current time when the item has no best-before date, so a required
            // date starts filled in.
            BestBeforeDate = _itemBestBeforeDate.Value ?? DateTime.Now;
        }

        protected override async Task<ValidationResult> OnContinueValidate()
        {
            OptionalField<string> batchNumber = new OptionalField<string>(BatchNumber, ProcessModel.ItemInfo.BatchNumber.IsRequired);
            OptionalField<DateTime?> bestBeforeDate = new OptionalField<DateTime?>(BestBeforeDate, ProcessModel.ItemInfo.BestBeforeDate.IsRequired);

            // Partial matching is allowed, so bin entries lacking batch or date data can still
            // match.
            _itemFound = _batchManagementService.ValidateBatchManagementAndReturnMatch(ProcessModel.CurrentBinItemData, batchNumber, bestBeforeDate, true);

            if (_itemFound == null)
            {
                return new ValidationResult(VelnovioMobileResource.BatchManagement_Validation_ItemNotFound);
            }

            // For example, requesting 5 where the matched entry holds 3 fails, with 3 shown in the
            // message.
            if (_itemFound.Quantity < ProcessModel.Quantity)
            {
                return new ValidationResult(string.Format(VelnovioMobileResource.General_NoStockInBin, _itemFound.Quantity));
            }

            var quantities = await _activePicklistService.GetQuantitiesOrNullIfMatchesMultiple(ProcessModel.SourceBin, new InventoryKey(ProcessModel.ItemInfo.Id, ResultBatchNumber, ResultBestBeforeDate));

            if (quantities == null)
            {
                return new ValidationResult(VelnovioMobileResource.Validation_BatchManagementDataInconsistency);
            }

            string error = quantities.ValidateAvailability(ProcessModel.Quantity, false);
            if (!string.IsNullOrEmpty(error))
            {
                return new ValidationResult(error);
            }

            // The final result comes from the base class's check against the matched entry's
            // quantity.
            return ValidateScannedItems(_itemFound.Quantity);
        }

        private string ResultBatchNumber => ProcessModel.ItemInfo.BatchNumber.IsRequired ? BatchNumber : ProcessModel.ItemInfo.BatchNumber.Value;

        private DateTime? ResultBestBeforeDate => ProcessModel.ItemInfo.BestBeforeDate.IsRequired ? BestBeforeDate : ProcessModel.ItemInfo.BestBeforeDate.Value;

        /// <summary>
        /// Stores the resolved batch and date on the item info only now, since the entered values
        /// live in local fields until continue.
        /// </summary>
        public override Task OnContinue()
        {
            ProcessModel.SourceBinItemKey = _itemFound.InventoryKey;
            ProcessModel.QuantityInBin = _itemFound.Quantity;
            ProcessModel.ItemInfo.BatchNumber.Value = ResultBatchNumber;
            ProcessModel.ItemInfo.BestBeforeDate.Value = ResultBestBeforeDate;
            HandleAddScannedItem(false);
            return CoreMethods.PushPageModel<RelocateEnterQuantityAndItemOrBinViewModel>(ProcessModel);
        }

        public override bool CanContinue(object param)
        {
            if (_itemBatchNumber.IsRequired && string.IsNullOrEmpty(BatchNumber))
            {
                return false;
            }

            // A required date only needs to be present; Init usually fills it with the current
            // time.
            if (_itemBestBeforeDate.IsRequired)
            {
                return BestBeforeDate != null;
            }

            return true;
        }

        public string BatchNumber
        {
            get => _batchNumber;
            set
            {
                _batchNumber = value;
                RaisePropertyChanged();
                ChangeContinueCanExecute();
            }
        }

        public DateTime? BestBeforeDate
        {
            get => _bestBeforeDate;
            set
            {
                _bestBeforeDate = value;
                RaisePropertyChanged();
                ChangeContinueCanExecute();
            }
        }
    }
}
