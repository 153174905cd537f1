/*
 * First step of a relocate-all flow. The user enters a source bin name, and the code checks that
 * the bin exists and has no items on an active picklist. It then hands the looked-up bin to the
 * target bin step through the shared process model. OnContinue reads the DTO stored during
 * OnContinueValidate, so validation must run before it.
 */
using velnovio.Infrastructure.Common.Standard.Dtos.Bins;
using velnovio.Mobile.Core.Mvvm;
using velnovio.Mobile.Interfaces.Core.Services;
using velnovio.MobileShared.Services.Stock;
using velnovio.MobileShared.Core;
using velnovio.MobileShared.Resources;
using velnovio.MobileShared.Services.Picklist;
using velnovio.MobileShared.Services.VelnovioSettings;
using System.Threading.Tasks;

namespace velnovio.Mobile.Features.Relocate
{
    public class RelocateAllSourceBinViewModel : ProcessViewModelBase<RelocateAllProcessModel>
    {
        private readonly IBinService _binService;
        private readonly IVelnovioSettingsService _settings;
        private readonly IActivePicklistService _activePicklistService;
        private string _sourceBin;
        /// <summary>
        /// Bin found by the latest validation, or null if the lookup failed; only meaningful after
        /// OnContinueValidate has run.
        /// </summary>
        private BinDto _sourceBinDto;

        public RelocateAllSourceBinViewModel(ICoreMobileServicesFactory coreFactory,
            IBinService binService, IVelnovioSettingsService settings, IActivePicklistService activePicklistService) :
            base(coreFactory)
        {
            _binService = binService;
            _settings = settings;
            _activePicklistService = activePicklistService;
        }

        public string SourceBin
        {
            get => _sourceBin;
            set
            {
                _sourceBin = value;
                RaisePropertyChanged();
                // Re-evaluating on each edit keeps the continue command's enabled state matching
                // CanContinue.
                ChangeContinueCanExecute();
            }
        }

        public override bool CanContinue(object param)
        {
            // Whitespace-only input such as "  " counts as empty, so no bin lookup is attempted
            // for it.
            return !string.IsNullOrWhiteSpace(SourceBin);
        }

        protected override async Task<ValidationResult> OnContinueValidate()
        {
            _sourceBinDto = await _binService.GetBinByName(SourceBin, false);
            if (_sourceBinDto == null)
            {
                return new ValidationResult(VelnovioMobileResource.General_BinNotExist);
            }

            // This runs only after the bin is known to exist. A bin with items on an active
            // picklist is rejected with a message instead of being relocated.
            if (await _activePicklistService.BinHasItemsOnActivePicklist(SourceBin))
            {
                return new ValidationResult(VelnovioMobileResource.StockMovement_Message_ActivePicklist);
            }
            // Null is returned when both checks pass.
            return null;
        }

        public override Task OnContinue()
        {
            // Stores the validated bin on the process model, which is passed to the target bin
            // step.
            ProcessModel.SourceBinDto = _sourceBinDto;
            return CoreMethods.PushPageModel<RelocateAllTargetBinViewModel>(ProcessModel);
        }
    }
}
