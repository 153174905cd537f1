/*
 * Moves every item from the process's transport bin into a bin the user types by name, as one step
 * of the replenishment put flow. Continue is enabled once a name is entered. OnContinueValidate
 * looks the bin up by name and stores its id, which OnContinue then relies on. OnContinue asks the
 * replenishment service to release the transport bin into that bin, reloads the document's items
 * into the shared process model, and closes the document when nothing is left to put. It then
 * shows any close or stock-shortage message and leaves the page.
 */
using velnovio.Infrastructure.Common.Standard.Dtos.Bins;
using velnovio.Infrastructure.Common.Standard.Dtos.Replenishments.Put.ReleaseTransportBin;
using velnovio.Infrastructure.Common.Standard.Dtos.Replenishments.Update;
using velnovio.Infrastructure.Common.Standard.Enums.Replenishment;
using velnovio.Mobile.Core.Mvvm;
using velnovio.Mobile.Features.Replenishment.ProcessModel;
using velnovio.Mobile.Interfaces.Core.Services;
using velnovio.MobileShared.Core;
using velnovio.MobileShared.Models.Replenishment;
using velnovio.MobileShared.Resources;
using velnovio.MobileShared.Services.Replenishment;
using velnovio.MobileShared.Services.Stock;
using System;
using System.Threading.Tasks;
using Xamarin.CommunityToolkit.Extensions;

namespace velnovio.Mobile.Features.Replenishment.Put
{
    class ReplenishmentPutMoveAllItemsFromTransportBinViewModel : ProcessViewModelBase<ReplenishmentPutProcessModel>
    {
        protected readonly Lazy<IReplenishmentService> _replenishmentService;
        protected readonly Lazy<IBinService> _binService;

        public ReplenishmentPutMoveAllItemsFromTransportBinViewModel
            (ICoreMobileServicesFactory coreFactory,
            Lazy<IReplenishmentService> replenishmentService,
            Lazy<IBinService> binService) : base(coreFactory)
        {
            _replenishmentService = replenishmentService;
            _binService = binService;
        }

        private string _targetBin;
        public string TargetBin
        {
            get => _targetBin;
            set
            {
                _targetBin = value;
                RaisePropertyChanged(nameof(TargetBin));
                // Re-evaluates the continue command so that CanContinue sees the new text.
                ChangeContinueCanExecute();
            }
        }

        /// <summary>
        /// Set only by OnContinueValidate from the looked-up bin and stays 0 until then.
        /// </summary>
        private int _targetBinId;

        public async override Task OnContinue()
        {
            var message = string.Empty;

            ReleaseTransportBinParamsDto releaseTransportBinParamsDto = new ReleaseTransportBinParamsDto()
            {
                ToBinId = _targetBinId,
                TransportBinId = ProcessModel.TransportBin.Id,
                PutOperationType = PutOperationTypeEnum.MoveAllItemsFromBin
            };

            var result = await _replenishmentService.Value.ReleaseTransportBin(ProcessModel.ReplenishmentDocument.Id, releaseTransportBinParamsDto);

            // On failure the process model is left untouched and the page stays open, so the user
            // can try another bin.
            if (!result.IsMoved)
            {
                Core.Snackbar.Show(VelnovioMobileResource.Replenishment_Put_Error_MoveAllItems);
                return;
            }

            // Items are reloaded before the remaining-items check so that AnyMoreItemsToBePut
            // reflects this move.
            var updatedItems = await _replenishmentService.Value.GetReplenishmentItemDetailsByReplenishmentId(ProcessModel.ReplenishmentDocument.Id);

            ProcessModel.SetReplenishmentItems(updatedItems);

            if (!ProcessModel.AnyMoreItemsToBePut())
            {
                message = await FinishReplenishmentMoveAllItems();
            }
            var stockShortageMessage = result.StockshortageReported ? VelnovioMobileResource.StockShortage_Success : "";
            // With no close and no shortage, message becomes " ", which the whitespace check below
            // suppresses. A close alone yields the closed-document text with a trailing space.
            message += " " + stockShortageMessage;

            if (!string.IsNullOrWhiteSpace(message))
            {
                Core.Snackbar.Show(message);
            }

            // Drops the quantity-and-item-or-bin page from navigation before popping this one.
            CoreMethods.RemoveFromNavigation<ReplenishmentPutEnterQuantityAndItemOrBinViewModel>(true);
            await CoreMethods.PopPageModel();
        }

        private async Task<string> FinishReplenishmentMoveAllItems()
        {
            // The document returned by the update replaces the model's copy, and the document
            // number shown next is read from it.
            var updatedDocument = await _replenishmentService.Value.UpdateDocument(ProcessModel.ReplenishmentDocument.Id, ReplenishmentStatusEnum.Closed);
            ProcessModel.UpdateDocumentAfterStatusChange(updatedDocument);
            return string.Format(VelnovioMobileResource.Replenishment_Document_Nr_Closed, ProcessModel.ReplenishmentDocument.DocumentNumber);
        }


        public override bool CanContinue(object param)
        {
            // Only checks that some text was entered. Whether the bin exists is checked later in
            // OnContinueValidate.
            return !string.IsNullOrEmpty(_targetBin);
        }

        protected async override Task<ValidationResult> OnContinueValidate()
        {
            var bin = await _binService.Value.GetBinByName(_targetBin, false);

            if (bin == null)
            {
                return new ValidationResult(VelnovioMobileResource.General_BinNotExist);
            }

            // The id, not the typed name, is what OnContinue sends as ToBinId.
            _targetBinId = bin.Id.Value;
            return null;
        }
    }
}
