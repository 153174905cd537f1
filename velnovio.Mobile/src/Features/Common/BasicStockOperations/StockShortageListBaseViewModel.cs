/*
 * Base view model for a screen that lists stock shortages, leaving loading and item handling to
 * subclasses through GetStockShortages and ProcessSelection. Each time the view appears it marks
 * the list as refreshing, notifies IsInitialLoad and runs the refresh command, which calls the
 * subclass loader. The empty-state and initial-load flags are computed from IsRefreshing and the
 * collection rather than stored.
 */
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Windows.Input;
using velnovio.Mobile.Core;
using velnovio.Mobile.Core.Mvvm;
using velnovio.Mobile.Interfaces.Core.Services;
using velnovio.MobileShared.Core;
using velnovio.MobileShared.Models.Common;
using Xamarin.Forms;

namespace velnovio.Mobile.Features.Common.BasicStockOperations
{
    public abstract class StockShortageListBaseViewModel<TProcessModel> : ProcessViewModelBase<TProcessModel> 
        where TProcessModel : class
    {
        private bool _isRefreshing;
        private ICommand _refreshListCommand;
        /// <summary>
        /// Starts true and changes only when IsInitialLoad is assigned.
        /// </summary>
        private bool _initialLoad = true;

        protected StockShortageListBaseViewModel(ICoreMobileServicesFactory coreFactory) : 
            base(coreFactory)
        {
            StockShortages = new ObservableCollection<StockShortageModel>();
        }

        public abstract Task GetStockShortages();
        protected abstract void ProcessSelection(StockShortageModel selectedItem);

        protected override void ViewIsAppearing(object sender, System.EventArgs e)
        {
            base.ViewIsAppearing(sender, e);

            IsRefreshing = true;
            // IsInitialLoad is derived from IsRefreshing, so it is raised again here for bindings
            // to re-read it after the change above.
            RaisePropertyChanged(nameof(IsInitialLoad));

            RefreshListCommand.Execute(null);
        }

        protected override Task<ValidationResult> OnContinueValidate()
        {
            // Completes at once with the default ValidationResult, adding no checks of its own.
            return Task.FromResult(default(ValidationResult));
        }

        public ObservableCollection<StockShortageModel> StockShortages { get; set; }

        public bool IsRefreshing
        {
            get { return _isRefreshing; }
            set
            {
                _isRefreshing = value;
                RaisePropertyChanged(nameof(IsRefreshing));
            }
        }

        public bool AreStockShortagesEmpty
        {
            get
            {
                // For example, after a refresh ends with zero items this is true, but during a
                // refresh it is false whatever the count.
                return !IsRefreshing && StockShortages.Count == 0;
            }
        }

        public bool IsInitialLoad {
            // True only while both the flag and IsRefreshing hold, such as the first load before a
            // subclass clears the flag.
            get => _initialLoad && IsRefreshing;
            set
            {
                _initialLoad = value;
                RaisePropertyChanged(nameof(IsInitialLoad));
            }
        }

        public StockShortageModel SelectedItem
        {
            get
            {
                // The getter always returns null, so after each selection and notification the
                // bound value reads back as null.
                return null;
            }
            set
            {
                ProcessSelection(value);
                RaisePropertyChanged(nameof(SelectedItem));
            }
        }

        public ICommand RefreshListCommand =>
            _refreshListCommand ??= new VelnovioTaskCommand(_ => GetStockShortages(), _ => !IsRefreshing,
                null, null, null);
    }
}
