/*
 * View model for the return flow's entry screen, where the user either enters or scans a value, or
 * taps one of the listed open return cases. On its first appearance it loads the top open return
 * cases into a bound list. Continuing resolves the scanned value in this order: first as an
 * invoice number, then as a return tracking id through invoice packages, then through invoices.
 * Missing, ambiguous or credit-document matches are rejected, and archived orders are restored
 * before a ReturnProcessModel is built. OnContinue then pushes either the item-selection page or
 * the case dialog, and a tapped case runs the same validation before navigating straight on.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using AutoMapper;
using velnovio.Infrastructure.Common.Standard.Dtos.Invoice;
using velnovio.Infrastructure.Common.Standard.Dtos.Returns;
using velnovio.Mobile.Core;
using velnovio.Mobile.Core.Mvvm;
using velnovio.Mobile.Interfaces.Core.Services;
using velnovio.Mobile.Services.Return;
using velnovio.MobileShared.Constants;
using velnovio.MobileShared.Core;
using velnovio.MobileShared.Models.Common;
using velnovio.MobileShared.Resources;
using velnovio.MobileShared.Services.Archive;
using velnovio.MobileShared.Services.Invoice;
using velnovio.MobileShared.Services.InvoicePackage;
using Xamarin.Forms;

namespace velnovio.Mobile.Features.Return
{
    /// <summary>
    /// ProcessModel, CoreMethods and the continue hooks overridden here are inherited from the base
    /// class.
    /// </summary>
    public class ReturnEnterInvoiceViewModel : ProcessViewModelBase<ReturnProcessModel>
    {
        #region Dependency Injection 

        /// <summary>
        /// Each service is wrapped in Lazy, so it is only resolved on the first .Value access
        /// inside a lookup.
        /// </summary>
        private readonly Lazy<IInvoiceService> _invoiceService;
        private readonly Lazy<IReturnService> _returnService;
        private readonly Lazy<IArchiveService> _archiveService;
        private readonly Lazy<IInvoicePackageService> _invoicePackageService;
        private readonly IMapper _mapper;

        #endregion

        #region Fields

        /// <summary>
        /// Filled by GetOpenReturnCases, and handed by reference to the advanced search model.
        /// </summary>
        public ObservableCollection<ReturnDto> OpenReturnCases { get; set; }

        /// <summary>
        /// The case the user tapped, copied into ProcessModel.Return; it is cleared on every
        /// appearance and in ResetModel, so a typed value never carries a stale case.
        /// </summary>
        private ReturnDto _return;
        private ICommand _refreshListCommand;
        private ICommand _advancedSearchCommand;
        private ICommand _itemSelectedCommand;
        /// <summary>
        /// Re-entry guard for tap handling, set in ProcessSelection and cleared by the command's
        /// continuation.
        /// </summary>
        private bool _processSelectionInProgress;
        private string _scannedValue;
        /// <summary>
        /// Set only after a tapped case validates, so OnContinue skips the case dialog; every
        /// successful validation clears it again.
        /// </summary>
        private bool _userSelectedOpenReturnCase;
        private bool _isRefreshing;
        /// <summary>
        /// Starts true so that only the first appearance loads the list; it is cleared after that
        /// load and by ResetModel.
        /// </summary>
        private bool _initialLoad = true;

        #endregion

        #region Constructor

        public ReturnEnterInvoiceViewModel(ICoreMobileServicesFactory coreFactory,
            Lazy<IInvoiceService> invoiceService,
            Lazy<IReturnService> returnService,
            Lazy<IArchiveService> archiveService,
            IMapper mapper,
            Lazy<IInvoicePackageService> invoicePackageService) : base(coreFactory)
        {
            _invoiceService = invoiceService;
            _returnService = returnService;
            _archiveService = archiveService;
            _mapper = mapper;
            _invoicePackageService = invoicePackageService;
            OpenReturnCases = new ObservableCollection<ReturnDto>();
        }

        #endregion

        #region ViewModel Lifecycle

        /// <summary>
        /// Coming back from a later page clears the entry and marks the initial load done, so
        /// appearing again does not reload the list.
        /// </summary>
        public override void ReverseInit(object returnedData)
        {
            base.ReverseInit(returnedData);
            ResetModel();
        }

        protected override void ViewIsAppearing(object sender, EventArgs e)
        {
            base.ViewIsAppearing(sender, e);

            _return = null;

            // IsRefreshing is set first so IsInitialLoad reads true while loading; IsInitialLoad
            // is raised by hand because its getter depends on IsRefreshing, whose setter does not
            // notify it.
            if (_initialLoad)
            {
                IsRefreshing = true;
                base.RaisePropertyChanged(nameof(IsInitialLoad));
                RefreshListCommand.Execute(null);
            }
        }

        #endregion

        #region Overrides

        /// <summary>
        /// Returns null when valid; any ValidationResult carries the message shown instead of
        /// continuing.
        /// </summary>
        protected override async Task<ValidationResult> OnContinueValidate()
        {
            //Check if the ScannedValue is an invoice number and return the invoice if so
            var invoice = await GetinvoiceByInvoiceNumber();

            //if we don't have an invoice (and we didn't hit an exception) then this might be a returnTrackingId.  If it is, what invoices are connected to it, store the InvoiceDto record into invoices
            if (invoice == null)
            {
                // Only package matches with a ScanOutDate are kept; for example, two such matches
                // produce the multiple-result message, while one becomes the invoice.
                var invoices = await GetInvoiceByReturnTrackingIdFromInvoicePackage();

                //Check for multiple results
                if (invoices != null && invoices.Count() > 1)
                {
                    return new ValidationResult(VelnovioMobileResource.Returns_MultipleResultReturn);
                }

                invoice = invoices.FirstOrDefault();
            }

            if (invoice == null)
            {
                var invoices = await GetInvoiceByReturnTrackingIdFromInvoices();

                //Check for multiple results
                if (invoices != null && invoices.Count() > 1)
                {
                    return new ValidationResult(VelnovioMobileResource.Returns_MultipleResultReturn);
                }

                invoice = invoices.FirstOrDefault();
            }

            // Credit documents cannot be returned against, so they get the same message as no
            // match.
            if (invoice == null || invoice.IsCreditDocument)
            {
                //One message for both cases, as we don't know if the user scanned invoice or return 
                return new ValidationResult(VelnovioMobileResource.Return_ScanInvalidInvoiceDocumentOrReturnTrackingId_Message);
            }

            //Search archived orders based on the invoice id and try to restore them
            var archivedOrderResult = await CheckArchivedOrders(invoice.Id);
            // A failed archive restore stops validation with its own message.
            if (archivedOrderResult != null)
            {
                return archivedOrderResult;
            }

            // Open cases for this invoice number decide in OnContinue whether the case dialog is
            // shown.
            var pendingReturnCases = await _returnService.Value.GetTopOpenReturnCases(invoice.InvoiceNumber);
            ProcessModel = new ReturnProcessModel
            {
                Invoice = invoice,
                InvoiceItems = _mapper.Map<IList<InvoiceLineModel>>(invoice.InvoiceLines),
                OpenReturnCases = pendingReturnCases,
                Return = _return
            };
            // Cleared so that a later typed continue goes through the case check again.
            _userSelectedOpenReturnCase = false;

            return null;
        }

        public override Task OnContinue()
        {
            // Goes straight to item selection when the user tapped an open case, or when the
            // validated invoice has no pending open cases. Otherwise the case dialog opens so the
            // user can pick an existing case for this invoice.
            if (_userSelectedOpenReturnCase || !ProcessModel.OpenReturnCases.Any())
            {
                return CoreMethods.PushPageModel<ReturnInvoiceItemsViewModel>(ProcessModel, false, true);
            }

            return CoreMethods.PushPageModel<ReturnCaseModalViewModel>(ProcessModel, true, true);
        }

        #endregion

        #region Property Binding

        public string ScannedValue
        {
            get => _scannedValue;
            set
            {
                // Writing the value also re-evaluates whether Continue is enabled.
                _scannedValue = value;
                RaisePropertyChanged(nameof(ScannedValue));
                ChangeContinueCanExecute();
            }
        }

        /// <summary>
        /// A tap arriving while a selection is in flight is ignored; otherwise the continuation clears
        /// the re-entry flag after the run, including early returns.
        /// </summary>
        public ICommand ListItemSelectedCommand =>
            _itemSelectedCommand ??= new VelnovioTaskCommand(arg => _processSelectionInProgress ? Task.CompletedTask : ProcessSelection(arg)
                .ContinueWith(x => _processSelectionInProgress = false));

        public override bool CanContinue(object param)
        {
            // Empty or whitespace-only input keeps Continue disabled.
            return !string.IsNullOrWhiteSpace(ScannedValue);
        }

        public ICommand RefreshListCommand =>
            _refreshListCommand ??= new VelnovioTaskCommand(arg => GetOpenReturnCases(), arg => !IsRefreshing);

        public bool IsInitialLoad
        {
            // True only while the first load runs; the setter writes the flag alone.
            get => _initialLoad && IsRefreshing;
            set
            {
                _initialLoad = value;
                RaisePropertyChanged(nameof(IsInitialLoad));
            }
        }

        public bool IsRefreshing
        {
            get => _isRefreshing;
            set
            {
                _isRefreshing = value;
                RaisePropertyChanged(nameof(IsRefreshing));
            }
        }

        /// <summary>
        /// Computed, so GetOpenReturnCases raises it by hand before and after loading.
        /// </summary>
        public bool IsOpenReturnCasesEmpty => !IsRefreshing && OpenReturnCases.Count == 0;

        #endregion

        #region Private Method

        /// <summary>
        /// Also used by ReverseInit; going through ScannedValue's setter refreshes the continue
        /// state.
        /// </summary>
        public void ResetModel()
        {
            _return = null;
            ScannedValue = string.Empty;
            IsInitialLoad = false;
        }

        #endregion

        #region Commands

        public ICommand AdvancedSearchCommand =>
            _advancedSearchCommand ??= new VelnovioTaskCommand(arg => GoToAdvancedSearch());

        #endregion

        #region Methods

        /// <summary>
        /// Expects ItemTappedEventArgs whose Item is a ReturnDto; any other argument returns
        /// silently, and the command's continuation still clears the guard.
        /// </summary>
        private async Task ProcessSelection(object arg)
        {
            if (_processSelectionInProgress)
            {
                return;
            }

            _processSelectionInProgress = true;
            ReturnDto @return = null;
            try
            {
                @return = (ReturnDto)((ItemTappedEventArgs)arg).Item;
            }
            catch
            {
                return;
            }

            // Writes the backing field directly, so no property change or can-execute update is
            // raised, but validation reads the tapped invoice number.
            _scannedValue = @return.InvoiceNumber;
            _return = @return;

            if (await OnContinueValidate() == null)
            {
                _userSelectedOpenReturnCase = true;
                // Marks the process model as continuing an existing case before navigating.
                ProcessModel.ReturnCaseCreated = true;
                await OnContinue();
            }
        }

        private async Task GetOpenReturnCases()
        {
            // Raised while IsRefreshing is still true, so the empty state stays hidden during the
            // load.
            RaisePropertyChanged(nameof(IsOpenReturnCasesEmpty));
            OpenReturnCases.Clear();
            try
            {
                // Passes null rather than an invoice number, unlike the per-invoice query in
                // OnContinueValidate.
                ProcessModel.OpenReturnCases = await _returnService.Value.GetTopOpenReturnCases(null);
                foreach (var item in ProcessModel.OpenReturnCases)
                {
                    OpenReturnCases.Add(item);
                }
            }
            finally
            {
                // The finally block resets the loading flags even if the service throws; the
                // exception still propagates to the command.
                IsRefreshing = false;
                IsInitialLoad = false;
                RaisePropertyChanged(nameof(IsOpenReturnCasesEmpty));
            }
        }

        private async Task GoToAdvancedSearch()
        {
            // A fresh search model each time, sharing the live open-case collection.
            var model = new ReturnAdvancedSearchProcessModel()
            {
                SearchModel = new InvoiceSearchModel(),
                OpenReturnCases = OpenReturnCases
            };

            await CoreMethods.PushPageModel<ReturnAdvancedSearchFormViewModel>(model, false, true);
        }

        /// <summary>
        /// Returns null when nothing is archived or everything was restored; any entry in the
        /// restore response is treated as failure.
        /// </summary>
        private async Task<ValidationResult> CheckArchivedOrders(int invoiceId)
        {
            var archivedInvoicesOrders = await _invoiceService.Value.GetArchivedInvoiceOrders(invoiceId);

            if (archivedInvoicesOrders != null && archivedInvoicesOrders.Count > 0)
            {
                // The accent color resource is cast from a Xamarin.Forms Color to
                // System.Drawing.Color for the toolbar message.
                ShowToolbarMessage(VelnovioMobileResource.Return_RestoringCustomerDataMsg, (System.Drawing.Color)(Color)Application.Current.Resources[MobileConstants.ColorAccent]);

                var response = await _archiveService.Value.RestoreOrders(archivedInvoicesOrders);

                HideToolbarMessage();

                if (response.Count > 0)
                {
                    return new ValidationResult(VelnovioMobileResource.Return_RestoringCustomerDataErrorMsg);
                }

                Core.Snackbar.ShowWithCustomDuration(VelnovioMobileResource.Return_RestoringCustomerDataSuccessMsg, 6000);

            }

            return null;
        }


        private async Task<InvoiceDto> GetinvoiceByInvoiceNumber()
        {
            return await _invoiceService.Value.Get(ScannedValue, true);
        }

        private async Task<IEnumerable<InvoiceDto>> GetInvoiceByReturnTrackingIdFromInvoicePackage()
        {
            // Keeps only invoices with a ScanOutDate, matching the filter in
            // GetInvoiceByReturnTrackingIdFromInvoices.
            return (await _invoicePackageService.Value.GetInvoiceByReturnTrackingId(ScannedValue)).Where(x => x.ScanOutDate.HasValue);
        }

        private async Task<IEnumerable<InvoiceDto>> GetInvoiceByReturnTrackingIdFromInvoices()
        {
            return (await _invoiceService.Value.GetByReturnTrackingid(ScannedValue)).Where(x => x.ScanOutDate.HasValue);
        }

        #endregion
    }
}
