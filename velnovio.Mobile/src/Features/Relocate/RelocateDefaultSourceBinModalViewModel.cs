/*
 * Backs a modal where the user sets the default source bin for relocation. Init seeds SourceBin
 * from the process model, and each change to SourceBin re-checks CanContinue, which needs
 * non-blank text. OnContinueValidate rejects a bin that the bin service reports as missing.
 * OnContinue saves the bin, restarts the relocate flow with it, and then closes the modal.
 */
using System.Threading.Tasks;
using System.Windows.Input;
using velnovio.Mobile.Core;
using velnovio.Mobile.Core.Mvvm;
using velnovio.Mobile.Interfaces.Core.Services;
using velnovio.MobileShared;
using velnovio.MobileShared.Core;
using velnovio.MobileShared.Interfaces;
using velnovio.MobileShared.Resources;
using velnovio.MobileShared.Services.Stock;

namespace velnovio.Mobile.Features.Relocate
{
    public class RelocateDefaultSourceBinModalViewModel: ProcessViewModelBase<RelocateProcessModel>
    {
        private readonly IBinService _binService;
        private readonly IAppSettings _appSettings;
        private ICommand _closeModalCommand;
        private string _sourceBin;
        public RelocateDefaultSourceBinModalViewModel(ICoreMobileServicesFactory coreFactory, IBinService binService, IAppSettings appSettings) : base(coreFactory)
        {
            _binService = binService;
            _appSettings = appSettings;
            ShouldBeepOnContinue = false;
        }

        public override void Init(object initData)
        {
            base.Init(initData);
            SourceBin = ProcessModel.SourceBin;
        }

        protected override async Task<ValidationResult> OnContinueValidate()
        {
            // Validate Source Bin
            if (!await _binService.BinExists(SourceBin))
            {
                return new ValidationResult(VelnovioMobileResource.General_BinNotExist);
            }
            // Returning null means the bin passed validation.
            return null;
        }


        public override async Task OnContinue()
        {
            // The new process built below carries none of the current scanned items, so the user
            // must confirm before they are lost. Declining only closes the modal and leaves the
            // settings unchanged.
            if (ProcessModel.ScannedItemsTotal > 0)
            {
                bool result = await Core.Alerts.YesNo(VelnovioMobileResource.General_RestartProgram,
                    VelnovioMobileResource.General_ItemsInScannedItemsList_Alert);
                if (!result)
                {
                    await CoreMethods.PopPageModel(modal: true, animate: true);
                    return;
                }
            }
            // Stored in app settings so the choice outlives this process model.
            _appSettings.RelocateSourceBin = SourceBin;
            // Starts a new process holding only the chosen bin. The modal is closed afterwards.
            await Core.Navigation.PopToNewRoot<RelocateEnterQuantityAndItemOrBinViewModel>(PreviousPageModel, new RelocateProcessModel(SourceBin), isNewProcess: true);
            await CoreMethods.PopPageModel(modal: true, animate: true);
        }

        public override bool CanContinue(object param)
        {
            return !string.IsNullOrWhiteSpace(this.SourceBin);
        }

        public ICommand CloseModalCommand => _closeModalCommand ??
                                             (_closeModalCommand = new VelnovioTaskCommand(_ => CoreMethods.PopPageModel(modal: true, animate: true)));

        public string SourceBin
        {
            get => _sourceBin;
            set
            {
                _sourceBin = value;
                RaisePropertyChanged(nameof(SourceBin));
                // Refreshes the continue command's enabled state, since CanContinue depends on
                // this value.
                ChangeContinueCanExecute();
            }
        }
    }
}
