/*
 * Runs the overview step of a replenishment pick. On init it loads overview data for the current
 * document from the replenishment service and exposes it for binding. Continuing is allowed only
 * while the process model still has items to pick, and it pops back after removing the barcode
 * scan page. Finishing asks for confirmation if items remain, then requests ReadyToPut. It shows a
 * snackbar chosen by the status the service returns, releases the transport bin when that status
 * is Closed, and unwinds the pick pages.
 */
using velnovio.Infrastructure.Common.Standard.Dtos.Replenishments.OverView;
using velnovio.Infrastructure.Common.Standard.Enums.Replenishment;
using velnovio.Infrastructure.Common.Standard.Interfaces.Core;
using velnovio.Mobile.Core;
using velnovio.Mobile.Core.Mvvm;
using velnovio.Mobile.Features.Replenishment.ProcessModel;
using velnovio.Mobile.Interfaces.Core.Services;
using velnovio.MobileShared.Core;
using velnovio.MobileShared.Interfaces.Core;
using velnovio.MobileShared.Resources;
using velnovio.MobileShared.Services.Replenishment;
using velnovio.MobileShared.Services.Stock;
using System;
using System.Threading.Tasks;
using System.Windows.Input;

namespace velnovio.Mobile.Features.Replenishment.Pick
{
    public class ReplenishmentPickOverviewViewModel : ProcessViewModelBase<ReplenishmentPickProcessModel>
    {
        private readonly IReplenishmentService _replenishmentService;
        private readonly IBinService _binService;
        private IVelnovioCommand _finishCommand;
        private IVelnovioCommand _fetchOverviewDataCommand;
        private ReplenishmnetItemOverviewDto _replenishmnetItemOverview;

        public ReplenishmentPickOverviewViewModel(ICoreMobileServicesFactory coreFactory, 
            IReplenishmentService replenishmentService, 
            IBinService binService) : base(coreFactory)
        {
            _replenishmentService = replenishmentService;
            _binService = binService;
        }

        public override void Init(object initData)
        {
            base.Init(initData);
            // Runs after base.Init because the fetch reads ProcessModel.ReplenishmentDocument.Id.
            FetchOverviewDataCommand.Execute(null);
        }

        public override async Task OnContinue()
        {
            // The barcode scan page is removed before the pop, so the pop does not land on it.
            CoreMethods.RemoveFromNavigation<ReplenishmentPickScanBarcodeViewModel>(false);
            await CoreMethods.PopPageModel(ProcessModel, false, true);
        }

        protected override Task<ValidationResult> OnContinueValidate()
        {
            // A null result raises no validation error; whether Continue is possible is decided by
            // CanContinue instead.
            return Task.FromResult((ValidationResult)null);
        }

        public override bool CanContinue(object param)
        {
            return ProcessModel.AnyMoreItemsToBePicked();
        }

        public ICommand FetchOverviewDataCommand
        {
            get
            {
                // Created on first access and cached, so every binding gets the same command; it
                // can always execute.
                return _fetchOverviewDataCommand ?? (_fetchOverviewDataCommand = new VelnovioTaskCommand(
                           arg => { return this.FetchOverviewData(); },
                           arg => true /*can execute */,
                           this));
            }
        }
        
        private async Task FetchOverviewData()
        {
            OverviewData = await _replenishmentService.GetReplenishmentOverview(ProcessModel.ReplenishmentDocument.Id);
        }

        public ReplenishmnetItemOverviewDto OverviewData
        {
            get => _replenishmnetItemOverview;
            set
            {
                _replenishmnetItemOverview = value;
                // Notifies the view, since the value arrives asynchronously after Init has
                // returned.
                RaisePropertyChanged();
            }
        }

        public ICommand FinishCommand
        {
            get
            {
                return _finishCommand ?? (_finishCommand = new VelnovioTaskCommand(
                           arg => { return this.FinishReplenishmentPick(); },
                           arg => true /*can execute */,
                           this));
            }
        }

        private async Task FinishReplenishmentPick()
        {
            // Confirmation is asked only when items remain; with nothing left to pick the document
            // is updated directly.
            if (ProcessModel.AnyMoreItemsToBePicked())
            {
                var userChoice = await Core.Alerts.YesNo(
                    VelnovioMobileResource.General_Warning,
                    VelnovioMobileResource.Replenishment_Overview_WarningMessage,
                    true,
                    VelnovioMobileResource.General_Finish,
                    VelnovioMobileResource.General_Cancel);

                // Cancelling leaves the document status and the navigation stack untouched.
                if (!userChoice)
                {
                    return;
                }
            }

            // ReadyToPut is requested, but the returned StatusAfterUpdate decides what follows.
            // For example, Closed gives the closed message and releases the bin, and any other
            // status gives the ready-for-put message.
            var result = await _replenishmentService.UpdateDocument(ProcessModel.ReplenishmentDocument.Id, ReplenishmentStatusEnum.ReadyToPut);

            var snackbarMessage = result.StatusAfterUpdate == ReplenishmentStatusEnum.Closed
                ? VelnovioMobileResource.Replenishment_Document_Nr_Closed
                : VelnovioMobileResource.Replenishment_DocReadyForPut_Msg;

            Core.Snackbar.Show(string.Format(snackbarMessage, ProcessModel.ReplenishmentDocument.DocumentNumber));

            if (result.StatusAfterUpdate == ReplenishmentStatusEnum.Closed)
            {
                // The transport bin is released only when the document ended Closed.
                await _binService.ReleaseTransportBin(ProcessModel.TransportBin.Name);
            }

            await RemovePagesFromNavigation();
        }

        private async Task RemovePagesFromNavigation()
        {
            // Both pick pages are removed before the final pop.
            CoreMethods.RemoveFromNavigation<ReplenishmentPickScanTransportBinViewModel>(true);
            CoreMethods.RemoveFromNavigation<ReplenishmentPickScanBarcodeViewModel>(true);
            await CoreMethods.PopPageModel(false, true);
        }
    }
}
