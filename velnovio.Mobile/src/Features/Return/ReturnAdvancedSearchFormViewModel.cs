/*
 * Runs the advanced invoice search for returns. It maps the form's search model to a DTO and
 * queries the invoice service. When a return tracking id is the only filter, it also adds
 * scanned-out invoices found by that id. The combined rows are stored on the shared process model,
 * which is then passed to the results page. Validation rejects a scan-out range that ends before
 * it starts, and a command resets the form by replacing the search model.
 */
using AutoMapper;
using velnovio.Infrastructure.Common.Standard.Dtos.Invoice;
using velnovio.Mobile.Core;
using velnovio.Mobile.Core.Mvvm;
using velnovio.Mobile.Interfaces.Core.Services;
using velnovio.MobileShared.Core;
using velnovio.MobileShared.ServiceClient.Interfaces;
using velnovio.MobileShared.Resources;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;

namespace velnovio.Mobile.Features.Return
{
    public class ReturnAdvancedSearchFormViewModel : ProcessViewModelBase<ReturnAdvancedSearchProcessModel>
    {
        private readonly IInvoiceServiceClient _invoiceServiceClient;
        private readonly IMapper _mapper;
        private ICommand _clearSearchProcessModel;
        private readonly IInvoicePackageServiceClient _invoicePackageServiceClient;

        public ReturnAdvancedSearchFormViewModel(ICoreMobileServicesFactory coreFactory, IInvoiceServiceClient invoiceServiceClient, IMapper mapper, IInvoicePackageServiceClient invoicePackageServiceClient) : base(coreFactory)
        {
            _invoiceServiceClient = invoiceServiceClient;
            _mapper = mapper;
            _invoicePackageServiceClient = invoicePackageServiceClient;
        }

        public override async Task OnContinue()
        {
            //Map DTO 
            var dto = _mapper.Map<InvoiceSearchDto>(ProcessModel.SearchModel);

            //Retrieve results from the API 
            var invoiceSearchResult = await _invoiceServiceClient.GetList(dto);

            // The tracking-id lookup runs only when the tracking id is the sole filter. For
            // example, a tracking id plus a zip code skips it and keeps just the GetList rows.
            if (!string.IsNullOrEmpty(dto.ReturnTrackingId) && string.IsNullOrEmpty(dto.Name) && string.IsNullOrEmpty(dto.City) && string.IsNullOrEmpty(dto.Zip) && string.IsNullOrEmpty(dto.ShopOrderNumber) && dto.ScanoutFrom == null && dto.ScanoutTo == null)
            {
                var invoices = await _invoicePackageServiceClient.GetInvoiceByReturnTrackingId(dto.ReturnTrackingId);
                // Invoices without a scan-out date are skipped, so only scanned-out packages
                // contribute rows.
                foreach (var invoice in invoices.Where(x => x.ScanOutDate != null))
                {
                    //Check invoice isn't already included in list to avoid showing duplicates
                    if (!invoiceSearchResult.Invoices.Any(x => x.InvoiceNumber == invoice.InvoiceNumber))
                    {
                        // Rows are appended to the list GetList returned, so the final count can
                        // exceed what the main query produced.
                        invoiceSearchResult.Invoices.Add(new InvoiceSearchResultRowDto(invoice.InvoiceNumber,
                            invoice.ScanOutDate, invoice.CustomerName));
                    }
                }
            }

            // A new collection instance replaces the previous one. The process model's derived
            // flags read from it.
            ProcessModel.Invoices = new ObservableCollection<InvoiceSearchResultRowDto>(invoiceSearchResult.Invoices);

            //Navigate to the results page
            await CoreMethods.PushPageModel<ReturnAdvancedSearchResultsViewModel>(ProcessModel);
        }
        
        /// <summary>
        /// A null result means the form is valid.
        /// </summary>
        protected override async Task<ValidationResult> OnContinueValidate()
        {
            // The order check applies only when both dates are set. An open-ended range with one
            // date passes.
            if (ProcessModel.SearchModel.ScanoutTo != null && ProcessModel.SearchModel.ScanoutFrom != null && 
                ProcessModel.SearchModel.ScanoutTo < ProcessModel.SearchModel.ScanoutFrom)
            {
                return new ValidationResult(VelnovioMobileResource.Validation_EndDateSmallerThanStartDate);
            }

            return null;
        }

        /// <summary>
        /// Created on first access and cached in the field, so bindings get the same command
        /// instance each time.
        /// </summary>
        public ICommand ClearSearchProcessModel => _clearSearchProcessModel ?? (_clearSearchProcessModel = new VelnovioTaskCommand(arg => ClearAdvancedSearchProcessModel()));

        private async Task ClearAdvancedSearchProcessModel()
        {
            // Replacing the whole model goes through the SearchModel setter, which raises a change
            // notification so bound inputs refresh.
            ProcessModel.SearchModel = new MobileShared.Models.Common.InvoiceSearchModel();
        }
    }
}
