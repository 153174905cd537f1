/*
 * Lists open replenishment documents and opens either the create page or a detail page for the
 * chosen one. Each time the view appears it sets IsRefreshing, raises IsInitialLoad and executes
 * the refresh command. The refresh clears the list, asks the service for documents in the New,
 * ReadyToPick and ReadyToPut statuses and adds them in one range. Selecting a document loads its
 * lines and wraps the document and lines in a new process model of the List program type. It then
 * pushes the detail page with that model. IsInitialLoad is true only while the first load is
 * running, and selection is ignored during that time.
 */
using velnovio.Mobile.Interfaces.Core.Services;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;
using velnovio.Infrastructure.Common.Standard.Dtos.Replenishments.Search;
using velnovio.Mobile.Core;
using velnovio.Mobile.Core.Mvvm;
using velnovio.Mobile.Features.Replenishment.ProcessModel;
using velnovio.MobileShared.Core;
using velnovio.MobileShared.Enums;
using velnovio.Infrastructure.Common.Standard.Enums.Replenishment;
using velnovio.MobileShared.Models.Replenishment;
using velnovio.MobileShared.Services.Replenishment;
using Xamarin.Forms;

namespace velnovio.Mobile.Features.Replenishment.List
{
    public class ReplenishmentListViewModel : ProcessViewModelBase<ReplenishmentProcessModelBase>
    { 
        protected readonly Lazy<IReplenishmentService> _replenishmentService;
        
        private RangeObservableCollection<ReplenishmentDocumentModel> _replenishmentsList = new RangeObservableCollection<ReplenishmentDocumentModel>();
        private ReplenishmentDocumentModel _selectedDocument;

        private ICommand _refreshReplenishmentsListCommand;
        private ICommand _createReplenishmentCommand;
        private ICommand _selectReplenishmentCommand;
        
        private bool _isRefreshing;
        /// <summary>
        /// Starts true and is set to false when the first list load finishes; nothing in this class
        /// sets it back to true.
        /// </summary>
        private bool _initialLoad = true;

        public ReplenishmentListViewModel(ICoreMobileServicesFactory coreFactory, Lazy<IReplenishmentService> replenishmentService) : base(coreFactory)
        {
            _replenishmentService = replenishmentService;

            // Goes through the setter, so it replaces the collection the field was initialised
            // with and raises a change.
            Replenishments = new RangeObservableCollection<ReplenishmentDocumentModel>();
        }
        
        public override void Init(object initData)
        {
            base.Init(initData);
        }
        
        protected override void ViewIsAppearing(object sender, EventArgs e)
        {
            base.ViewIsAppearing(sender, e);

            // Set before the refresh so IsInitialLoad, which also needs IsRefreshing, reads true
            // on the first appearance; its change is raised by hand because only its backing flag
            // is stored.
            IsRefreshing = true;

            RaisePropertyChanged(nameof(IsInitialLoad));
            
            RefreshReplenishmentsListCommand.Execute(null);
        }

        protected override Task<ValidationResult> OnContinueValidate()
        {
            throw new NotImplementedException("Does not get called.");
        }

        public override Task OnContinue()
        {
            throw new NotImplementedException("Does not get called.");
        }
                

        private async Task GetReplenishmentsList()
        {
            // Cleared before the await, so the list shows empty while the service call runs.
            Replenishments.Clear();

            // The search DTO takes statuses as ints, so each enum value is cast.
            var searchParams = new ReplenishmentDocumentsSearchParamsDto
            {
                Statuses = new List<int> { (int)ReplenishmentStatusEnum.New, (int)ReplenishmentStatusEnum.ReadyToPick, (int)ReplenishmentStatusEnum.ReadyToPut }
            };
            
            var replenishments = await _replenishmentService.Value.GetReplenishmentsList(searchParams);
            
            Replenishments.AddRange(replenishments);   

            // Posted to the main thread because it drives a binding, so it may take effect after
            // IsInitialLoad is cleared on the next line.
            Device.BeginInvokeOnMainThread(() => IsRefreshing = false);

            IsInitialLoad = false;
        }

              
        /// <summary>
        /// Async void because it is started by VelnovioVoidCommand, which takes no task.
        /// </summary>
        private async void OpenCreateReplenishmentPage()
        {
            await CoreMethods.PushPageModel<ReplenishmentCreateViewModel>();
        }
        
        private async void OpenReplenishmentDetailPage()
        {
            // A selection made during the first load, or a cleared selection, does nothing.
            if (IsInitialLoad || SelectedDocument == null) return;

            var replenishmentLines = await _replenishmentService.Value.GetReplenishmentLines(SelectedDocument.Id);
            
            // The new model is kept on this view model and also passed as init data to the detail
            // page.
            ProcessModel = new ReplenishmentProcessModelBase(SelectedDocument, replenishmentLines, ReplenishmentProgramTypeEnum.List);
            await CoreMethods.PushPageModel<ReplenishmentDetailViewModel>(ProcessModel, animate: true, modal: false);
        }
        
        /// <summary>
        /// Can run only while no refresh is flagged; GetReplenishmentsList clears the flag when its
        /// load ends.
        /// </summary>
        public ICommand RefreshReplenishmentsListCommand => _refreshReplenishmentsListCommand ?? (_refreshReplenishmentsListCommand = new VelnovioTaskCommand(arg => GetReplenishmentsList(), arg => !IsRefreshing));

        public ICommand OpenCreateReplenishmentPageCommand => _createReplenishmentCommand ?? (_createReplenishmentCommand = new VelnovioVoidCommand(arg => OpenCreateReplenishmentPage()));

        public ICommand SelectReplenishmentCommand => _selectReplenishmentCommand ?? (_selectReplenishmentCommand = new VelnovioVoidCommand(arg => OpenReplenishmentDetailPage()));


        public RangeObservableCollection<ReplenishmentDocumentModel> Replenishments
        {
            get => _replenishmentsList;
            set
            {
                _replenishmentsList = value;
                RaisePropertyChanged();
            }
        }

        public ReplenishmentDocumentModel SelectedDocument
        {
            get => _selectedDocument;
            set
            {
                _selectedDocument = value;

                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Example: on first appearance _initialLoad and IsRefreshing are both true, so this reads
        /// true; after the load _initialLoad is false, so it reads false on every later refresh.
        /// </summary>
        public bool IsInitialLoad
        {
            get => _initialLoad && IsRefreshing;
            // Only _initialLoad is stored, so the value read back also depends on IsRefreshing and
            // can differ from the value set.
            set { _initialLoad = value; RaisePropertyChanged();}
        }

        public bool IsRefreshing
        {
            get => _isRefreshing;
            set { _isRefreshing = value; RaisePropertyChanged(); }
        }
    }
}
