/*
 * Holds the state shared between the return search form and its results page: the search criteria,
 * the invoice rows found and open return cases. The form fills SearchModel and Invoices before
 * navigating, and the results page reads the flags derived from Invoices.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using velnovio.Infrastructure.Common.Standard.Dtos.Invoice;
using velnovio.Infrastructure.Common.Standard.Dtos.Returns;
using velnovio.MobileShared.Core;
using velnovio.MobileShared.Models.Common;
using System.Linq;
using velnovio.Infrastructure.Common.Standard.Constants;


namespace velnovio.Mobile.Features.Return
{
    public class ReturnAdvancedSearchProcessModel : NotifyPropertyChangedBase
    {
        private InvoiceSearchModel _searchModel;

        public ObservableCollection<InvoiceSearchResultRowDto> Invoices { get; set; }

        /// <summary>
        /// Warns at 100 rows or more, so a list with extra tracking-id rows beyond 100 also shows
        /// the warning.
        /// </summary>
        public bool ShowNarrowResultsWarning => Invoices.Count >= SharedConstants.Invoices.ListResultsLimit;
        /// <summary>
        /// Both flags are computed from Invoices on each read and raise no notification of their
        /// own, so Invoices must be set before they are read.
        /// </summary>
        public bool ResultsFound => Invoices.Any();
        public InvoiceSearchModel SearchModel
        {
            get => _searchModel;
            // Raises a notification on every assignment, even when the same instance is assigned
            // again.
            set
            {
                _searchModel = value;
                OnPropertyChanged();
            }
        }
        public IList<ReturnDto> OpenReturnCases { get; set; }
    }
}
