/*
 * Drives the first step of a put: scanning a transport bin. Continue is enabled once a bin name is
 * present. Validation checks the bin with the bin service and either keeps the current process on
 * a rescan or builds a new process model from the bin's document. OnContinue then loads that
 * document's items and pushes the enter-quantity page with the same model. When the page reappears
 * and the document has been closed, the model is reset for the next bin.
 */
using velnovio.Infrastructure.Common.Standard.Dtos.Bins;
using velnovio.Infrastructure.Common.Standard.Dtos.Replenishments.Search;
using velnovio.Infrastructure.Common.Standard.Enums.Replenishment;
using velnovio.Infrastructure.Common.Standard.Resources;
using velnovio.Mobile.Core.Mvvm;
using velnovio.Mobile.Features.Replenishment.ProcessModel;
using velnovio.Mobile.Features.Replenishment.Shared;
using velnovio.Mobile.Interfaces.Core.Services;
using velnovio.MobileShared.Core;
using velnovio.MobileShared.Models.Replenishment;
using velnovio.MobileShared.Resources;
using velnovio.MobileShared.Services.Stock;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace velnovio.Mobile.Features.Replenishment.Put
{
    public class ReplenishmentPutScanTransportBinViewModel : ProcessViewModelBase<ReplenishmentPutProcessModel>
    {
        /// <summary>
        /// Resolved on the first use of Value, which happens during validation of a new scan.
        /// </summary>
        protected readonly Lazy<velnovio.MobileShared.Services.Replenishment.IReplenishmentService> _replenishmentService;
        private IBinService _binService;
        private string _transportBin;
        public ReplenishmentPutScanTransportBinViewModel(ICoreMobileServicesFactory coreFactory,
            Lazy<velnovio.MobileShared.Services.Replenishment.IReplenishmentService> replenishmentService, IBinService binService) : base(coreFactory)
        {
            _replenishmentService = replenishmentService;
            _binService = binService;
        }

        protected override void ViewIsAppearing(object sender, EventArgs e)
        {
            base.ViewIsAppearing(sender, e);

            // A document closed by a later step, such as the stock-shortage report, leaves a
            // finished process behind. Resetting it here makes the next scan start from an empty
            // model.
            if (ProcessModel?.ReplenishmentDocument.Status == ReplenishmentStatusEnum.Closed)
            {
                ProcessModel?.ResetModel();
            }
        }

        protected override async Task<ValidationResult> OnContinueValidate()
        {
            // A rescan of the bin that is already loaded, on a document still ready to put, keeps
            // the current process and its items.
            var transportBinData = await _binService.ValidateTransportBin(TransportBinName);

            if (transportBinData.DocumentId == ProcessModel?.ReplenishmentDocument?.Id
                && transportBinData.TransportBinId == ProcessModel?.TransportBin.Id
                && ProcessModel?.ReplenishmentDocument?.Status == ReplenishmentStatusEnum.ReadyToPut)
            {
                return null;
            }

            // Requests a single row starting at the bin's document id. FirstOrDefault yields null
            // when the list is empty.
            var existingDocument = (await _replenishmentService.Value.GetReplenishmentsList(new ReplenishmentDocumentsSearchParamsDto
            {
                StartWithDocumentId = transportBinData.DocumentId,
                RowCount = 1
            })).FirstOrDefault();

            // Only a document ready to put (its picking finished) may be put away; any other status
            // is reported to the worker as a bin that does not exist.
            if (existingDocument != null && existingDocument.Status != ReplenishmentStatusEnum.ReadyToPut)
            {
                return new ValidationResult(VelnovioResource.Replenishment_TransportBinDoesNotExists);
            }

            // A fresh model replaces the previous one, dropping the earlier document, bin and
            // items. The items are loaded later, in OnContinue.
            ProcessModel = new ReplenishmentPutProcessModel(existingDocument);

            ProcessModel.TransportBin = new TransportBinDto
            {
                Id = transportBinData.TransportBinId.Value,
                Name = TransportBinName
            };

            return null;
        }

        public override async Task OnContinue()
        {
            // Items are fetched only after validation has built the process model. The same model
            // is handed to the next page, so both pages share its state.
            var replenishmentItems = await _replenishmentService.Value.GetReplenishmentItemDetailsByReplenishmentId(ProcessModel.ReplenishmentDocument.Id);

            ProcessModel.SetReplenishmentItems(replenishmentItems);

            await CoreMethods.PushPageModel<ReplenishmentPutEnterQuantityAndItemOrBinViewModel>(ProcessModel, false, true);
        }

        public override bool CanContinue(object param)
        {
            return !string.IsNullOrWhiteSpace(TransportBinName);
        }

        public string TransportBinName
        {
            get { return _transportBin; }
            set
            {
                _transportBin = value;
                RaisePropertyChanged(nameof(TransportBinName));
                // Re-runs CanContinue so the continue command switches on or off as the name is
                // typed or scanned.
                ChangeContinueCanExecute();
            }
        }
    }
}
