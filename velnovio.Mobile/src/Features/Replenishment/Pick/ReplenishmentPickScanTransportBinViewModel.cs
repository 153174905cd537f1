/*
 * Handles the pick step where the user scans a transport bin for the current replenishment
 * document. OnContinueValidate checks the bin through the bin service and rejects bins that are
 * unknown or already tied to another document. It links the bin to this replenishment when needed
 * and stores the bin's id and name on the process model. OnContinue then clears the entry and
 * opens either the overview, when nothing is left to pick for the current bin, or the barcode scan
 * page after selecting the first item.
 */
using velnovio.Infrastructure.Common.Standard.Dtos.Bins;
using velnovio.Infrastructure.Common.Standard.Dtos.ModelDto.Bins;
using velnovio.Infrastructure.Common.Standard.Enums;
using velnovio.Mobile.Core.Mvvm;
using velnovio.Mobile.Features.Replenishment.ProcessModel;
using velnovio.Mobile.Interfaces.Core.Services;
using velnovio.MobileShared.Core;
using velnovio.MobileShared.Resources;
using velnovio.MobileShared.Services.Stock;
using System.Threading.Tasks;

namespace velnovio.Mobile.Features.Replenishment.Pick;

public class ReplenishmentPickScanTransportBinViewModel : ProcessViewModelBase<ReplenishmentPickProcessModel>
{
    private readonly IBinService _binService;
    private string _scannedTransportBin;

    public ReplenishmentPickScanTransportBinViewModel(ICoreMobileServicesFactory coreFactory, IBinService binService)
        : base(coreFactory)
    {
        _binService = binService;
    }

    protected override async Task<ValidationResult> OnContinueValidate()
    {
        var validatedBin = await _binService.ValidateTransportBin(TransportBinName);

        if (validatedBin.TransportBinId == null)
        {
            return new ValidationResult(VelnovioMobileResource.Picklist_TransportBinDoesNotExists);
        }

        // A bin linked to a different document, or to a non-replenishment document with the same
        // id, is rejected; only Picklist and Replenishment have messages, and any other type falls
        // through to the linking step.
        if (validatedBin.DocumentId != null && validatedBin.DocumentType != null && (validatedBin.DocumentId != ProcessModel.ReplenishmentDocument.Id || validatedBin.DocumentType != BinDocumentTypeEnum.Replenishment))
        {
            switch (validatedBin.DocumentType)
            {
                case BinDocumentTypeEnum.Picklist:
                    return new ValidationResult(string.Format(VelnovioMobileResource.Picklist_TransportBinInUse, $"{validatedBin.DocumentNumber.Value}"));
                case BinDocumentTypeEnum.Replenishment:
                    return new ValidationResult(string.Format(VelnovioMobileResource.Picklist_TransportBinInUseReplenishment, $"{validatedBin.DocumentNumber.Value}"));
            }
        }

        // Also true for a bin linked to no document, so a free bin is connected to this
        // replenishment here.
        if (validatedBin.DocumentId != ProcessModel.ReplenishmentDocument.Id)
        {
            var transportBinDocumentMatchDto = new TransportBinDocumentMatchDto
            {
                Bin = new BinDto
                {
                    Id = validatedBin.TransportBinId
                },
                DocumentType = BinDocumentTypeEnum.Replenishment,
                DocumentId = ProcessModel.ReplenishmentDocument.Id
            };

            TransportBinDto connectedDocument = await _binService.ConnectStockDocuments(transportBinDocumentMatchDto);

            // A null result or an id of 0 from the connect call is reported as an API error.
            if (connectedDocument == null || connectedDocument.Id == 0)
            {
                return new ValidationResult(VelnovioMobileResource.General_ApiError);
            }
        }

        // TransportBinId was checked for null above.
        ProcessModel.TransportBin = new TransportBinDto
        {
            Id = validatedBin.TransportBinId.Value,
            Name = TransportBinName
        };

        // A null validation result lets the continue proceed.
        return null;
    }

    public override async Task OnContinue()
    {
        // Cleared before navigating, so the entry is empty when the user comes back to this page.
        TransportBinName = null;

        if (!ProcessModel.AnyMoreItemsForCurrentBinToBePicked())
        {
            await CoreMethods.PushPageModel<ReplenishmentPickOverviewViewModel>(ProcessModel);
            return;
        }

        ProcessModel.SetInitialItemForPick();

        await CoreMethods.PushPageModel<ReplenishmentPickScanBarcodeViewModel>(ProcessModel);
    }

    public override bool CanContinue(object param)
    {
        // Only emptiness is checked here; the bin itself is checked in OnContinueValidate.
        return !string.IsNullOrEmpty(TransportBinName);
    }

    public string TransportBinName
    {
        get => _scannedTransportBin;
        set
        {
            _scannedTransportBin = value;
            RaisePropertyChanged(nameof(TransportBinName));
            ChangeContinueCanExecute();
        }
    }
}
