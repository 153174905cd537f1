/*
 * Reports a stock shortage for the transport bin being put away and then brings the document up to
 * date. OnContinue releases the bin as a shortage report and reloads the document's items from the
 * service. If no items remain to put, it closes the document. It shows any resulting messages in
 * one snackbar and navigates back past the enter-quantity page. ItemsForShortage exposes the
 * remaining items from the shared process model.
 */
using velnovio.Infrastructure.Common.Standard.Dtos.Replenishments.Put.ReleaseTransportBin;
using velnovio.Infrastructure.Common.Standard.Enums.Replenishment;
using velnovio.Mobile.Core.Mvvm;
using velnovio.Mobile.Features.Replenishment.ProcessModel;
using velnovio.Mobile.Interfaces.Core.Services;
using velnovio.MobileShared.Core;
using velnovio.MobileShared.Interfaces;
using velnovio.MobileShared.Models.Replenishment;
using velnovio.MobileShared.Resources;
using velnovio.MobileShared.Services.Stock;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace velnovio.Mobile.Features.Replenishment.Put
{
    public class ReplenishmentPutReportStockShortageViewModel : ProcessViewModelBase<ReplenishmentPutProcessModel>
    {
        private IAppSettings _appSettings;
        private velnovio.MobileShared.Services.Replenishment.IReplenishmentService _replenishmentService;
        private IBinService _binService;

        public ReplenishmentPutReportStockShortageViewModel(ICoreMobileServicesFactory coreFactory, IAppSettings appSettings,
            velnovio.MobileShared.Services.Replenishment.IReplenishmentService replenishmentService, IBinService binService) : base(coreFactory)
        {
            _appSettings = appSettings;
            _replenishmentService = replenishmentService;
            _binService = binService;
        }

        public override void Init(object initData)
        {
            base.Init(initData);
        }

        protected override Task<ValidationResult> OnContinueValidate()
        {
            return Task.FromResult<ValidationResult>(null);
        }

        public override async Task OnContinue()
        {
            // ToBinId and TransportBinId both take the transport bin's id, and the operation type
            // marks this release as a stock-shortage report.
            ReleaseTransportBinParamsDto releaseParameters = new ReleaseTransportBinParamsDto
            {
                ToBinId = ProcessModel.TransportBin.Id,
                TransportBinId = ProcessModel.TransportBin.Id,
                PutOperationType = PutOperationTypeEnum.ReportStockShortage
            };

            var releaseStockShortageResult = await _replenishmentService.ReleaseTransportBin(ProcessModel.ReplenishmentDocument.Id, releaseParameters);

            // The success text is used only when the service confirms that a shortage was
            // recorded.
            string stockShortageMessage = releaseStockShortageResult.StockshortageReported ? VelnovioMobileResource.StockShortage_Success : "";

            // Items are reloaded after the release so that AnyMoreItemsToBePut judges the state
            // left by the report, not the list loaded earlier.
            var replenishmentItems = await _replenishmentService.GetReplenishmentItemDetailsByReplenishmentId(ProcessModel.ReplenishmentDocument.Id);

            ProcessModel.SetReplenishmentItems(replenishmentItems);

            string message = !ProcessModel.AnyMoreItemsToBePut() ? await FinishReplenishmentPutStockShortage() : "";

            // With close text A and shortage text B this gives "A B". With only B it gives " B",
            // which Trim cleans. With neither it gives a lone space, which the whitespace check
            // suppresses.
            message += $" {stockShortageMessage}";

            if (!string.IsNullOrWhiteSpace(message))
                Core.Snackbar.Show(message.Trim());

            // Removing the enter-quantity page first makes the following pop land below it instead
            // of on it.
            CoreMethods.RemoveFromNavigation<ReplenishmentPutEnterQuantityAndItemOrBinViewModel>();
            await CoreMethods.PopPageModel(false, true);
        }

        public List<ReplenishmentLineItemModel> ItemsForShortage => ProcessModel.GetRemainingItemsForProcess();

        #region Private methods
        /// <summary>
        /// Closes the document on the server and stores the returned status in the process model.
        /// The scan page reads that status when it reappears and resets. Returns the closed notice
        /// with the document number.
        /// </summary>
        private async Task<string> FinishReplenishmentPutStockShortage()
        {
            var newDocumentStatus = await _replenishmentService.UpdateDocument(ProcessModel.ReplenishmentDocument.Id, ReplenishmentStatusEnum.Closed);

            ProcessModel.UpdateDocumentAfterStatusChange(newDocumentStatus);

            return string.Format(VelnovioMobileResource.Replenishment_Document_Nr_Closed, ProcessModel.ReplenishmentDocument.DocumentNumber);
        }
        #endregion
    }
}
