/*
 * Handles a tap on a returns advanced-search result row. The tapped row is cast to an invoice
 * search row, and the full invoice is loaded; missing invoices and credit documents are rejected.
 * Any archived orders are restored, then open return cases are loaded, and either the
 * item-selection page or the return-case modal is pushed with a new ReturnProcessModel. A busy
 * flag, which also drives the activity indicator, blocks overlapping taps, and the command wrapper
 * clears it after each run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using AutoMapper;
using velnovio.Infrastructure.Common.Standard.Dtos.Invoice;
using velnovio.MobileShared.Core;
using velnovio.MobileShared.Models.Common;
using velnovio.MobileShared.Services.Archive;
using velnovio.MobileShared.Services.Invoice;
using velnovio.Mobile.Core.Mvvm;
using velnovio.Mobile.Core;
using velnovio.Mobile.Interfaces.Core.Services;
using velnovio.Mobile.Services.Return;
using velnovio.MobileShared.Resources;
using velnovio.MobileShared.Constants;
using Xamarin.Essentials;
using System.Drawing;
using Color = Xamarin.Forms.Color;

namespace velnovio.Mobile.Features.Return
{
    public class ReturnAdvancedSearchResultsViewModel : ProcessViewModelBase<ReturnAdvancedSearchProcessModel>
    {
        private readonly Lazy<IInvoiceService> _invoiceService;
        private readonly Lazy<IReturnService> _returnService;
        private readonly Lazy<IArchiveService> _archiveService;
        private readonly AutoMapper.IMapper _mapper;

        private ICommand _goBackToAdvancedSearchFormCommand;
        private ICommand _itemSelectedCommand;
        private bool _selectionInProgess;

        /// <summary>
        /// Set to true inside ProcessSelection and back to false by the continuation on
        /// ListItemSelectedCommand, so the indicator shows for the whole selection.
        /// </summary>
        public bool processSelectionInProgerss
        {
            get => _selectionInProgess;
            set
            {
                _selectionInProgess = value;
                IsActivityIndicatorVisible = value;
                RaisePropertyChanged(nameof(processSelectionInProgerss));
            }
        }


        public ReturnAdvancedSearchResultsViewModel(
            ICoreMobileServicesFactory coreFactory,
            Lazy<IInvoiceService> invoiceService,
            Lazy<IReturnService> returnService,
            Lazy<IArchiveService> archiveService,
            IMapper mapper) : base(coreFactory)
        {
            _invoiceService = invoiceService;
            _returnService = returnService;
            _archiveService = archiveService;
            _mapper = mapper;
        }

        public override Task OnContinue()
        {
            // Continue does no work here, because navigation on this page starts from item taps.
            return Task.FromResult(0);
        }
        protected override Task<ValidationResult> OnContinueValidate()
        {
            // A null result means no validation error, the same convention CheckArchivedOrders
            // uses.
            return Task.FromResult<ValidationResult>(null);
        }

        #region Commands

        /// <summary>
        /// A tap arriving while a selection is in flight is ignored; otherwise the flag is cleared
        /// after ProcessSelection finishes, whichever path it takes, including early returns and
        /// faults.
        /// </summary>
        public ICommand ListItemSelectedCommand => _itemSelectedCommand ??= new VelnovioTaskCommand(arg => processSelectionInProgerss ? Task.CompletedTask : ProcessSelection(arg)
                              .ContinueWith(x => processSelectionInProgerss = false));

        public ICommand GoBackToAdvancedSearchFormCommand =>
            _goBackToAdvancedSearchFormCommand ??= new VelnovioTaskCommand(_ => GoBackToAdvancedSearchForm());

        #endregion Commands

        #region Command Handlers

        private async Task GoBackToAdvancedSearchForm()
        {
            await CoreMethods.PopPageModel(ProcessModel, false);
        }

        private async Task ProcessSelection(object arg)
        {
            // Repeats the command's guard, so a direct call made during a running selection also
            // returns without doing anything.
            if (processSelectionInProgerss)
            {
                return;
            }
            // Set before the cast, so even an ignored tap shows the indicator until the command
            // continuation clears it.
            processSelectionInProgerss = true;

            InvoiceSearchResultRowDto selectedItem;
            try
            {
                // A null argument, other event args, or an item that is not an
                // InvoiceSearchResultRowDto throws here, and the tap is dropped without a message.
                selectedItem = (InvoiceSearchResultRowDto)((Xamarin.Forms.ItemTappedEventArgs)arg).Item;
            }
            catch
            {
                return;
            }

            // The row only carries the invoice number, so the full invoice, including its Id and
            // lines, is fetched here.
            InvoiceDto invoice = await _invoiceService.Value.Get(selectedItem.InvoiceNumber);
            if (invoice == null || invoice.IsCreditDocument)
            {
                await Core.Alerts.WarningOk(VelnovioMobileResource.Return_ScanInvalidInvoiceDocument_Message);
                return;
            }

            // A non-null result means archived orders could not all be restored, and the flow
            // stops after showing its message.
            ValidationResult errorResult = await CheckArchivedOrders(invoice.Id);
            if (errorResult != null)
            {
                await Core.Alerts.WarningOk(errorResult.Message);
                return;
            }

            // If this or any later await throws, the task faults, but the command continuation
            // still resets the busy flag.
            var returnCases = await _returnService.Value.GetTopOpenReturnCases(selectedItem.InvoiceNumber);
            // Return stays null because no return has been started yet; the next page receives the
            // invoice, its mapped lines and the open cases.
            var processModel = new ReturnProcessModel
            {
                Invoice = invoice,
                InvoiceItems = _mapper.Map<IList<InvoiceLineModel>>(invoice.InvoiceLines),
                OpenReturnCases = returnCases,
                Return = null
            };

            // Open cases are read from the returnCases just fetched. Only a
            // case whose invoice number matches this invoice, ignoring case, sends the user to the
            // modal; an empty list always leads to item selection.
            if (returnCases.All(x => !string.Equals(x.InvoiceNumber, invoice.InvoiceNumber, StringComparison.OrdinalIgnoreCase)))
                await CoreMethods.PushPageModel<ReturnInvoiceItemsViewModel>(processModel);
            else
                // to returnCaseModalViewModel
                await CoreMethods.PushPageModel<ReturnCaseModalViewModel>(processModel, true);
        }

        private async Task<ValidationResult> CheckArchivedOrders(int invoiceId)
        {
            var archivedOrders = await _invoiceService.Value.GetArchivedInvoiceOrders(invoiceId);
            // A null or empty list skips restoration entirely and yields no error.
            if (archivedOrders != null && archivedOrders.Count > 0)
            {
                ShowToolbarMessage(VelnovioMobileResource.Return_RestoringCustomerDataMsg, (Color)Xamarin.Forms.Application.Current.Resources[MobileConstants.ColorAccent]);
                await _archiveService.Value.RestoreOrders(archivedOrders);

                // The orders are queried again to check the restore. For example, with 3 archived
                // orders before and 1 still archived after, an error result is returned and the
                // selection stops.
                var archivedOrdersAfterRestore = await _invoiceService.Value.GetArchivedInvoiceOrders(invoiceId);
                HideToolbarMessage();

                if (archivedOrdersAfterRestore.Count > 0)
                    return new ValidationResult(VelnovioMobileResource.Return_RestoringCustomerDataErrorMsg);
                else
                    Core.Snackbar.ShowWithCustomDuration(VelnovioMobileResource.Return_RestoringCustomerDataSuccessMsg, 6000);
            }

            return null;
        }

        #endregion Command Handlers
    }
}
