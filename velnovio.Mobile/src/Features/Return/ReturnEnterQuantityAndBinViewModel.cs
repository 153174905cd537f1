/*
 * Runs the step of a return flow where the user enters a quantity and a bin for the invoice lines
 * being returned, then posts those lines to the return service. Init picks the single invoice line
 * being returned, unless the whole invoice is returned. OnContinueValidate checks the quantity,
 * resolves the bin and writes bin, quantity and label flag onto every current line. OnContinue
 * then maps those lines to DTOs and either creates a new return or adds the lines to the existing
 * one. Afterwards, a full return restarts at invoice entry, while a partial return goes back to
 * the invoice items list; service failures also end at that list after a warning.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System;
using System.Windows.Input;
using AutoMapper;
using velnovio.Infrastructure.Common.Standard.Dtos.Returns;
using velnovio.Infrastructure.Common.Standard.Enums;
using velnovio.Mobile.Core;
using velnovio.Mobile.Core.Mvvm;
using velnovio.Mobile.Helpers;
using velnovio.Mobile.Interfaces.Core.Services;
using velnovio.Mobile.Services.Return;
using velnovio.MobileShared.Core;
using velnovio.MobileShared.ServiceClient.Interfaces;
using velnovio.MobileShared.Services.Invoice;
using velnovio.MobileShared.Services.VelnovioSettings;
using velnovio.MobileShared.Services.Stock;
using velnovio.Infrastructure.Common.Standard.Enums.Return;
using velnovio.MobileShared.Interfaces;
using velnovio.MobileShared.Models.Common;
using velnovio.MobileShared.Resources;

namespace velnovio.Mobile.Features.Return
{
    public class ReturnEnterQuantityAndBinViewModel : ProcessViewModelBase<ReturnProcessModel>, ISuggestedBinCapability
    {
        private readonly IBinService _binService;
        private readonly IReturnServiceClient _returnServiceClient;
        private readonly IAppSettings _appSettings;
        private readonly IVelnovioSettingsService _velnovioSettingsService;
        private readonly IReturnService _returnService;
        /// <summary>
        /// Resolved only on first use, which happens when the invoice is reloaded after a partial
        /// return or a failed post.
        /// </summary>
        private readonly Lazy<IInvoiceService> _invoiceService;
        private readonly IMapper _mapper;

        private int _quantity;
        private string _binName;
        private ICommand _showBinSuggestionsCommand;
        private bool _isBinSuggestionsVisible;
        /// <summary>
        /// Set in Init only for partial returns and left null when ReturnAll is true, so every read
        /// of it here sits behind a ReturnAll check.
        /// </summary>
        private InvoiceLineModel _invoiceLine;
        public ObservableCollection<BinModel> SuggestedBins { get; set; }

        /// <summary>
        /// Defaults to true and is read only on a full return, where it decides whether the return
        /// is marked received right after posting.
        /// </summary>
        public bool IsAutomaticallyClosedSelected { get; set; } = true;

        public ReturnEnterQuantityAndBinViewModel(ICoreMobileServicesFactory coreFactory,
            IBinService binService,
            IReturnServiceClient returnServiceClient,
            IAppSettings appSettings,
            IVelnovioSettingsService velnovioSettingsService,
            IReturnService returnService,
            Lazy<IInvoiceService> invoiceService,
            IMapper mapper)
            : base(coreFactory)
        {
            this._binService = binService;
            this._returnServiceClient = returnServiceClient;
            this._appSettings = appSettings;
            this._velnovioSettingsService = velnovioSettingsService;
            this._returnService = returnService;
            this._invoiceService = invoiceService;
            // Starts from the app's default quantity; writing the field directly skips the
            // property-changed and can-execute updates during construction.
            this._quantity = _appSettings.DefaultQuantity;
            this._mapper = mapper;
            SuggestedBins = new ObservableCollection<BinModel>();
        }

        public override void Init(object initData)
        {
            base.Init(initData);
            if (!ProcessModel.ReturnAll)
            {
                // Matches the first current line to its invoice item by id; First throws if there
                // are no current lines or no matching item, and only this one invoice line bounds
                // the quantity.
                _invoiceLine = ProcessModel.InvoiceItems.First(x => x.Id == ProcessModel.CurrentLines.First().InvoiceLineId);
            }
        }

        protected override async Task<ValidationResult> OnContinueValidate()
        {
            if (!ProcessModel.ReturnAll)
            {
                // If the invoice line has 5 units and the user enters 7, validation stops here
                // with the alert formatted with 5.
                if (Quantity > _invoiceLine.Quantity)
                {
                    return new ValidationResult(string.Format(VelnovioMobileResource.Return_Alert_Quantity, _invoiceLine.Quantity));
                }

                var quantityValidation = await ValidationHelper.ValidateQuantity(Quantity, _velnovioSettingsService);
                if (quantityValidation != null)
                {
                    return quantityValidation;
                }
            }


            // The bin lookup runs for full and partial returns alike, and an unknown name stops
            // validation before any line is changed.
            var binOrNull = await _binService.GetBinByName(BinName);
            if (binOrNull == null)
            {
                return new ValidationResult(VelnovioMobileResource.General_BinNotExist);
            }

            // Every current line gets the same bin and label choice. A full return keeps each
            // line's own invoice quantity, while a partial return uses the entered Quantity.
            foreach (var line in ProcessModel.CurrentLines)
            {
                line.LocationCode = binOrNull.LocationCode;
                line.BinId = binOrNull.Id.Value;
                line.BinName = binOrNull.Name;
                line.Quantity = ProcessModel.ReturnAll ? ProcessModel.InvoiceItems.First(x => x.Id == line.InvoiceLineId).Quantity : Quantity;
                line.PrintItemLabel = IsPrintItemLabelSelected;
            }

            // Null signals that validation passed.
            return null;
        }

        public override async Task OnContinue()
        {
            // Mapping happens after validation has stamped bin and quantity onto the lines, so the
            // DTOs carry those values.
            var returnLines = _mapper.Map<IList<ReturnLineDto>>(ProcessModel.CurrentLines);

            // cria um return com as linhas baseado na invoice
            if (ProcessModel.Return == null)
            {
                var returnDto = new ReturnDto()
                {
                    ReturnLines = returnLines,
                    StatusId = ReturnStatusEnum.New,
                    InvoiceId = ProcessModel.Invoice.Id,
                    IsSpecialCase = IsSpecialCaseSelected
                };

                try
                {
                    // Storing the created return makes the next pass through this step post its
                    // lines to the same return instead of creating another.
                    ProcessModel.Return = await _returnServiceClient.Post(returnDto);
                }
                catch (Exception ex)
                {
                    // The handler has already navigated away, so nothing below may run.
                    await HandleServiceClientException(ex.Message);
                    return;
                }
            }
            else //postar line no return existente
            {
                try
                {
                    ProcessModel.Return = await _returnServiceClient.PostLines(ProcessModel.Return.Id.Value, returnLines);
                }
                catch (Exception ex)
                {
                    await HandleServiceClientException(ex.Message);
                    return;
                }
            }

            if (ProcessModel.ReturnAll)
            {
                if(IsAutomaticallyClosedSelected)
                {
                    await _returnService.SetReceivedStatus(ProcessModel.Return.Id.Value);
                }

                // A full return ends the flow; a fresh process model is passed to invoice entry.
                await Core.Navigation.PopToNewRoot<ReturnEnterInvoiceViewModel>(new ReturnProcessModel());
                Core.Snackbar.Show(VelnovioMobileResource.Return_Message_Success);
                Core.NotificationSoundsService.PlaySuccess();
                return;
            }

            // criar case para returns diferente de "return all"
            if (Quantity != _invoiceLine.Quantity)
            {
                var invoice = await _invoiceService.Value.Get(ProcessModel.Invoice.InvoiceNumber);
                ProcessModel.Invoice = invoice;
                ProcessModel.InvoiceItems = _mapper.Map<IList<InvoiceLineModel>>(invoice.InvoiceLines);
            }
            else
            {
                _invoiceLine.HasReturn = true;
            }

            ProcessModel.ReturnCaseCreated = true;
            await Core.Navigation.PopToNewRoot<ReturnInvoiceItemsViewModel>(ProcessModel);
        }

        /// <summary>
        /// Both setters call ChangeContinueCanExecute, so this check runs again whenever quantity
        /// or bin changes.
        /// </summary>
        public override bool CanContinue(object param) => Quantity > 0 && !string.IsNullOrWhiteSpace(BinName);

        public string BinName
        {
            get => _binName;
            set
            {
                _binName = value;
                RaisePropertyChanged(nameof(BinName));
                ChangeContinueCanExecute();
            }
        }
        public int Quantity
        {
            get => _quantity;
            set
            {
                _quantity = value;
                RaisePropertyChanged(nameof(Quantity));
                ChangeContinueCanExecute();
            }
        }
        /// <summary>
        /// Created once on first read. Suggestions are fetched only when the panel is about to
        /// open, using the first line's item; closing just toggles the flag, and a null result
        /// leaves the list empty.
        /// </summary>
        public ICommand ShowBinSuggestionsCommand => _showBinSuggestionsCommand ??= new VelnovioVoidCommand(async (arg) =>
        {
            if (!_isBinSuggestionsVisible)
            {
                var suggestedBins = await _binService.SuggestBinsOrEmptyMessage(StockMovementOperationsEnum.ReturnFromCustomer,
                    ProcessModel.CurrentLines.First().ItemInfo.Id);

                SuggestedBins.Clear();
                suggestedBins?.ToList().ForEach(x => SuggestedBins.Add(x));
            }

            IsBinSuggestionsVisible = !IsBinSuggestionsVisible;
        }, this);


        public bool IsBinSuggestionsVisible
        {
            get => _isBinSuggestionsVisible;
            set
            {
                _isBinSuggestionsVisible = value;
                RaisePropertyChanged(nameof(IsBinSuggestionsVisible));
            }
        }


        public bool IsPrintItemLabelSelected { get; set; }
        public bool IsSpecialCaseSelected { get; set; }
        public bool IsCompleteReturn => ProcessModel.ReturnAll;
        public bool ShouldDisplayAdditionalControls => !ProcessModel.ReturnAll;
        /// <summary>
        /// Shown when CurrentLines or its first entry is null, or when that line's reason is not
        /// the default.
        /// </summary>
        public bool ShouldDisplayReason => !(ProcessModel.CurrentLines?[0]?.Reason.IsDefault ?? false);

        /// <summary>
        /// After a warning about the failed post, the invoice is reloaded so the items list shows
        /// the current server state.
        /// </summary>
        private async Task HandleServiceClientException(string message)
        {
            await Core.Alerts.WarningOk(message, true);
            var invoice = await _invoiceService.Value.Get(ProcessModel.Invoice.InvoiceNumber);
            ProcessModel.Invoice = invoice;
            ProcessModel.InvoiceItems = _mapper.Map<IList<InvoiceLineModel>>(invoice.InvoiceLines);
            await Core.Navigation.PopToNewRoot<ReturnInvoiceItemsViewModel>(ProcessModel);
        }

        /// <summary>
        /// Goes through the BinName setter so that the Continue availability is refreshed.
        /// </summary>
        public void SetSelectedBin(string selectedBin) => BinName = selectedBin;

        /// <summary>
        /// A new helper is built on every read and is given this view model, the core services and
        /// the continue command.
        /// </summary>
        public ICommand SuggestedBinSelectedCommand => new SuggestedBinsHelper(this, Core, ContinueCommand).SuggestedBinSelectedCommand;
    }
}
