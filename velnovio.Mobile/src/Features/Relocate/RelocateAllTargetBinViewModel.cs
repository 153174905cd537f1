/*
 * Second step of the relocate-all flow. The user enters a target bin name and the code checks that
 * the bin exists. It then sends a relocate-all request from the source bin to this bin, shows a
 * success message and returns to the navigation root. The source bin comes from the process model
 * filled by the source step. The target bin DTO is set by this class's own validation, so
 * OnContinue relies on OnContinueValidate running first.
 */
using velnovio.Infrastructure.Common.Standard.Dtos.Bins;
using velnovio.Infrastructure.Common.Standard.Dtos.StockOperations;
using velnovio.Mobile.Core.Mvvm;
using velnovio.Mobile.Interfaces.Core.Services;
using velnovio.MobileShared.Services.Stock;
using velnovio.MobileShared.Core;
using velnovio.MobileShared.Resources;
using velnovio.MobileShared.ServiceClient.Interfaces;
using velnovio.MobileShared.Services.VelnovioSettings;
using System.Threading.Tasks;

namespace velnovio.Mobile.Features.Relocate
{
    public class RelocateAllTargetBinViewModel : ProcessViewModelBase<RelocateAllProcessModel>
    {
        private string _targetBin;
        private readonly IBinService _binService;
        private readonly IItemsServiceClient _itemsServiceClient;
        private readonly IVelnovioSettingsService _settings;
        /// <summary>
        /// Set by OnContinueValidate and null when the named bin was not found.
        /// </summary>
        private BinDto _targetBinDto;

        public RelocateAllTargetBinViewModel(ICoreMobileServicesFactory coreFactory,
            IBinService binService, IVelnovioSettingsService settings, IItemsServiceClient itemsServiceClient) : base(coreFactory)
        {
            _binService = binService;
            _itemsServiceClient = itemsServiceClient;
            _settings = settings;
        }

        public override bool CanContinue(object param)
        {
            // Whitespace-only names keep the continue command disabled.
            return !string.IsNullOrWhiteSpace(TargetBin);
        }

        protected override async Task<ValidationResult> OnContinueValidate()
        {
            _targetBinDto = await _binService.GetBinByName(TargetBin, false);
            if (_targetBinDto == null)
            {
                return new ValidationResult(VelnovioMobileResource.General_BinNotExist);
            }

            // Null is returned when the bin exists, which is the only check this step makes.
            return null;
        }

        public override async Task OnContinue()
        {
            // The reason is always the same fixed text and never comes from user input.
            var relocateDto = new RelocateBinDto()
            {
                SourceBin = ProcessModel.SourceBinDto,
                DestinationBin = _targetBinDto,
                Reason = "velnovio Mobile"
            };
            // The snackbar and navigation come only after this await completes, so if the call
            // throws, neither runs.
            await _itemsServiceClient.RelocateAll(relocateDto);
            Core.Snackbar.Show(VelnovioMobileResource.Relocate_RelocateEntireBin_SuccessMessage);
            // Returns past both relocate steps to the root page.
            await Core.Navigation.PopToRoot(true);
        }

        public string TargetBin
        {
            get => _targetBin;
            set
            {
                _targetBin = value;
                RaisePropertyChanged();
                // Re-evaluating on each edit keeps the continue command's enabled state matching
                // CanContinue.
                ChangeContinueCanExecute();
            }
        }
    }
}
