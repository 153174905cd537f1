/*
 * Lets the user cover a picklist item's shortfall by picking from other bins. On appearing it
 * loads the bins that hold the item at the configured location. It keeps other bins with positive
 * stock, limited to ten, and then narrows them to the current location and to bins that sort after
 * the process bin. The result is shown both grouped and as a selectable list. Toggling bins
 * recalculates the still-needed quantity. Continue sends the selected bin ids as the item's new
 * bins, reloads the picklist into the shared picklist model and pops back to it.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using velnovio.Infrastructure.Common.Standard.Dtos.Picklist;
using velnovio.Infrastructure.Common.Standard.Enums;
using velnovio.Mobile.Core;
using velnovio.Mobile.Core.Mvvm;
using velnovio.Mobile.Interfaces.Core.Services;
using velnovio.MobileShared.Core;
using velnovio.MobileShared.Interfaces;
using velnovio.MobileShared.Models.Common;
using velnovio.MobileShared.Resources;
using velnovio.MobileShared.ServiceClient.Interfaces;
using velnovio.MobileShared.Services.Stock;

namespace velnovio.Mobile.Features.Common.Picklist
{
    public class ScanPicklistPickFromAnotherBinViewModel : ProcessViewModelBase<PickFromAnotherBinProcessModel>
    {
        private readonly IBinService _binService;
        private readonly IPicklistServiceClient _picklistServiceClient;
        private readonly Lazy<IAppSettings> _appSettings;

        private bool _isRefreshing;
        private BinModel _SelectedItem;
        private ICommand _itemToggleChanged;
        /// <summary>
        /// Quantity already picked, copied from ProcessModel.PickedQuantity on each load; both
        /// needed-quantity calculations start from it.
        /// </summary>
        private int _pickedQuantity;

        public int NeededQuantity { get; set; }
        public ObservableCollection<BinModel> AvailableBins { get; set; }
        public ObservableCollection<BinsGroupedByLocationModel> BinsGroupedByLocation { get; set; }
        public string BinNameLabel { get; set; }
        /// <summary>
        /// Stays false while loading, so the empty state never shows before the first result
        /// arrives.
        /// </summary>
        public bool AreAvailableBinsEmpty => !IsRefreshing && AvailableBins.Count == 0;
        private ICommand _refreshListCommand;
        /// <summary>
        /// True until the first load completes; IsInitialLoad only reports it while a refresh is
        /// also running.
        /// </summary>
        private bool _initialLoad = true;

        /// <summary>
        /// Not executable while a refresh is in progress.
        /// </summary>
        public ICommand RefreshListCommand => _refreshListCommand ?? (_refreshListCommand = new VelnovioTaskCommand(arg => GetAvailableBins(), arg => !IsRefreshing));

        public ScanPicklistPickFromAnotherBinViewModel(ICoreMobileServicesFactory coreFactory, IBinService binService,
            IPicklistServiceClient picklistServiceClient, Lazy<IAppSettings> appSettings) : base(coreFactory)
        {
            _binService = binService;
            _picklistServiceClient = picklistServiceClient;
            AvailableBins = new ObservableCollection<BinModel>();
            BinsGroupedByLocation = new ObservableCollection<BinsGroupedByLocationModel>();
            _appSettings = appSettings;
            NeededQuantity = 0;
        }

        /// <summary>
        /// The IsRefreshing setter does not raise IsInitialLoad, whose getter depends on it, so
        /// that notification is raised here by hand.
        /// </summary>
        protected override void ViewIsAppearing(object sender, EventArgs e)
        {
            base.ViewIsAppearing(sender, e);
            IsRefreshing = true;
            RaisePropertyChanged("IsInitialLoad");
            RefreshListCommand.Execute(null);
        }

        /// <summary>
        /// Total = already picked plus the quantities of the selected bins, with a null quantity
        /// counted as 0; e.g. picked 2 and selected bins holding 3 and null give 5. With no bin
        /// selected, or a total of 0, nothing happens and the page stays open.
        /// </summary>
        public override async Task OnContinue()
        {
            int totalToPick = _pickedQuantity;
            List<BinModel> selectedBins = new List<BinModel>();
            PicklistModel currentPicklist = ProcessModel.Picklist.Picklist;
            bool anyBinSelected = false;

            foreach (BinModel bin in AvailableBins)
            {
                if (bin.IsSelected)
                {
                    anyBinSelected = true;
                    selectedBins.Add(bin);
                    totalToPick += bin.Quantity ?? 0;
                }
            }

            if (totalToPick > 0 & anyBinSelected)
            {
                List<string> binIds = new List<string>();

                foreach (var bin in selectedBins)
                {
                    binIds.Add(bin.Id.ToString());
                }

                // The old bin id falls back to 0 when the current item's bin has no id.
                PicklistChangeItemBinsDto picklistChangeItemBinsDto = new PicklistChangeItemBinsDto()
                {
                    picklistId = ProcessModel.Picklist.GetPicklistId(),
                    oldBinId = currentPicklist.CurrentItem.Bin.Id ?? 0,
                    itemId = ProcessModel.ItemInfo.Id,
                    newBinIdList = binIds
                };

                // The picklist is reloaded and the page popped only when the change succeeds; on
                // false the user stays here.
                if (await _binService.ChangePicklistItemBin(picklistChangeItemBinsDto))
                {
                    //refresh picklist collection in the process model
                    await RefreshPicklistCollection();

                    // Pops back, handing the refreshed picklist model to the previous page.
                    await CoreMethods.PopPageModel(ProcessModel.Picklist, false, true);
                    Core.Snackbar.Show(VelnovioMobileResource.PickFromAnotherBin_PicklistWasUpdated);
                }
            }
        }

        /// <summary>
        /// Returns a completed task with a null result, so this page adds no validation step before
        /// continuing.
        /// </summary>
        protected override Task<ValidationResult> OnContinueValidate()
        {
            return Task.FromResult<ValidationResult>(null);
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
        /// The getter always returns null, so the bound list never holds a selection; every tap
        /// reaches the setter, which hands the tapped bin on.
        /// </summary>
        public BinModel SelectedItem
        {
            get => null;
            set
            {
                // https://forums.xamarin.com/discussion/20354/listview-selecteditem-is-null-in-xamarin-forms-3-0-0-issue
                ProcessSelection(value);
                RaisePropertyChanged(nameof(SelectedItem));
            }
        }

        public bool IsInitialLoad
        {
            get => _initialLoad && IsRefreshing;
            set
            {
                _initialLoad = value;
                RaisePropertyChanged(nameof(IsInitialLoad));
            }
        }

        /// <summary>
        /// Runs when a bin's toggle changes; recalculates NeededQuantity and refreshes
        /// AnyBinSelected.
        /// </summary>
        public ICommand ItemToggleChanged
        {
            get
            {
                return _itemToggleChanged ?? (_itemToggleChanged = new VelnovioVoidCommand(() =>
                {
                    UpdateNeededQuantity();
                    return;
                }, this));
            }
        }

        /// <summary>
        /// Ignores a null bin or one without an id; otherwise stores it and runs ContinueCommand.
        /// </summary>
        private void ProcessSelection(BinModel selectedItem)
        {
            if (selectedItem?.Id == null)
            {
                return;
            }
            _SelectedItem = selectedItem;
            ContinueCommand.Execute(null);
        }

        /// <summary>
        /// NeededQuantity is first set to ordered minus picked. Assigning PickedQuantity then
        /// recalculates it against whatever bins are selected at that moment.
        /// </summary>
        public async Task GetAvailableBins()
        {
            RaisePropertyChanged(nameof(AreAvailableBinsEmpty));
            PicklistModel currentPicklist = ProcessModel.Picklist.Picklist;
            NeededQuantity = ProcessModel.Quantity - ProcessModel.PickedQuantity;
            RaisePropertyChanged(nameof(NeededQuantity));
            PickedQuantity = ProcessModel.PickedQuantity;
            RaisePropertyChanged("PickedQuantity");

            var availableBins = await _binService.GetBinsContainingItem(ProcessModel.ItemInfo.Id, true, _appSettings.Value.LocationCode);
            // Drops the current item's bin (matched by name) and bins whose quantity is not above
            // 0, including null. Take(10) is applied before the location and sort filters below,
            // so fewer than ten bins can remain.
            var otherBinsWithStock = availableBins.Where(a => (a.Name != currentPicklist.CurrentItem.Bin.Name) && (a.Quantity > 0)).Take(10).ToList();

            BinsGroupedByLocation.Clear();
            // Keeps bins at the configured location, sorted by SortNumber, and only those that
            // sort strictly after the process bin; e.g. a process bin at 5 and candidates at 3, 5,
            // 7 and 9 leave 7 and 9.
            BinsGroupedByLocationModel currentLocationBins = new BinsGroupedByLocationModel(_appSettings.Value.LocationCode);
            List<BinModel> selectedLocationBins = otherBinsWithStock.Where(x => x.LocationCode == _appSettings.Value.LocationCode).ToList();
            selectedLocationBins = selectedLocationBins.OrderBy(b => b.SortNumber).ToList();
            selectedLocationBins = selectedLocationBins.Where(b => b.SortNumber > ProcessModel.Bin.SortNumber).ToList();

            currentLocationBins.AddRange(selectedLocationBins);
            BinsGroupedByLocation.Add(currentLocationBins);

            AvailableBins.Clear();
            if (availableBins != null)
            {
                // The selectable list holds the same filtered bins as the grouped list.
                foreach (BinModel bin in selectedLocationBins)
                {
                    AvailableBins.Add(bin);
                }
            }

            // Ends both the refresh and the initial-load state; the initial-load flag is not set
            // back to true afterwards.
            IsRefreshing = false;
            IsInitialLoad = false;
            RaisePropertyChanged(nameof(AreAvailableBinsEmpty));
        }

        private async Task RefreshPicklistCollection()
        {
            // PageCurrent is converted to a zero-based index for InitializeModel; e.g. page 3
            // becomes 2.
            int currentPageIndex = ProcessModel.Picklist.Picklist.PageCurrent - 1;
            // Fetches fresh details for the same picklist with the same split-exclusion and
            // bin-group settings and no item grouping, then reinitialises the shared picklist
            // model with them.
            var picklistDetails = await _picklistServiceClient
                .GetPicklistDetail(ProcessModel.Picklist.Picklist.CurrentItem.PicklistId, ProcessModel.Picklist.Picklist.ExcludeSplitPicklists, PicklistGroupItemsOptionsEnum.None, ProcessModel.Picklist.Picklist.BinGroup);
            ProcessModel.Picklist.InitializeModel(ProcessModel.Picklist.Picklist.CurrentItem.PicklistId,
                ProcessModel.Picklist.Picklist.IsOneScanShipping, picklistDetails, ProcessModel.Picklist.Picklist.ExcludeSplitPicklists,
                ProcessModel.Picklist.Picklist.BinGroup, currentPageIndex);
        }

        /// <summary>
        /// Needed = ordered − (picked + selected bin quantities), floored at 0. E.g. ordered 10,
        /// picked 4: selecting a bin of 3 leaves 3 needed, and adding a bin of 5 makes 12, which
        /// gives 0.
        /// </summary>
        private void UpdateNeededQuantity()
        {
            int totalToPick = _pickedQuantity;
            foreach (BinModel bin in AvailableBins)
            {
                if (bin.IsSelected)
                {
                    totalToPick += bin.Quantity ?? 0;
                }
            }
            NeededQuantity = totalToPick <= ProcessModel.Quantity ? ProcessModel.Quantity - totalToPick : 0;
            RaisePropertyChanged(nameof(NeededQuantity));
            RaisePropertyChanged(nameof(AnyBinSelected));
        }

        /// <summary>
        /// Setting this recalculates NeededQuantity before announcing the change.
        /// </summary>
        public int PickedQuantity
        {
            get => _pickedQuantity;
            set
            {
                _pickedQuantity = value;
                UpdateNeededQuantity();
                RaisePropertyChanged(nameof(PickedQuantity));
            }
        }

        /// <summary>
        /// Calculated on each read; UpdateNeededQuantity raises its change notification.
        /// </summary>
        public bool AnyBinSelected => AvailableBins.Any(x => x.IsSelected);
    }
}
