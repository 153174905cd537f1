/*
 * Drives the scan-in step where a transport bin is chosen for the picklist held in ProcessModel.
 * Each time the view appears, and on pull-to-refresh, the picklist's transport bins are fetched
 * from the bin service into TransportBins. A bin name, entered into ScannedBin or taken from a
 * tapped list item, is checked against the picklist by the service in OnContinue. On success the
 * checked bin and a snapshot of the listed bins go into ProcessModel, and the same model is pushed
 * to the barcode-scanning step. Errors from loading or checking are shown in an error popup.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using velnovio.Infrastructure.Common.Standard.Dtos.Bins;
using velnovio.Mobile.Core;
using velnovio.Mobile.Core.Mvvm;
using velnovio.Mobile.Helpers;
using velnovio.Mobile.Interfaces.Core.Services;
using velnovio.MobileShared.Core;
using velnovio.MobileShared.Services.Authentication;
using velnovio.MobileShared.Services.Stock;

namespace velnovio.Mobile.Features.ScanIn
{
    public class ScanInScanTransportBinsViewModel : ProcessViewModelBase<ScanInProcessModel>
    {
        private bool _isRefreshing;

        #region Fields

        private readonly IBinService _binService;
        /// <summary>
        /// Wrapped in Lazy, so the authentication service is resolved only when CanSkipTransportBin
        /// is first read.
        /// </summary>
        private readonly Lazy<IAuthenticationService> _authenticationService;
        private System.Windows.Input.ICommand _refreshListCommand;

        #endregion

        #region Member

        public bool ContinueButtonEnabled { get; set; }

        public bool IsRefreshing
        {
            get => _isRefreshing;
            set
            {
                _isRefreshing = value;
                RaisePropertyChanged(nameof(IsRefreshing));
            }
        }

        public bool CanSkipTransportBin
        {
            // Asks the current user for the permission on every read; the result is not cached.
            get =>  _authenticationService.Value.User.HasPermission("SPLTB");
        }

        /// <summary>
        /// Created once on first access. The can-execute test blocks a new run while IsRefreshing
        /// is true, and the finally block clears the flag even when the load throws.
        /// </summary>
        public System.Windows.Input.ICommand RefreshListCommand => _refreshListCommand ?? (_refreshListCommand = 
            new VelnovioTaskCommand(async o =>
            {
                try
                {
                    await GetTransportBins(ProcessModel.Picklist.Id);
                }
                finally
                {
                    IsRefreshing = false;
                }
            }, _ => !IsRefreshing));

        #endregion
        #region Properties

        private string _scannedBin { get; set; }
        public string ScannedBin 
        { 
            get => _scannedBin;
            set 
            {
                _scannedBin = value;
                // The continue state follows the entered text: null or "" gives false, and any
                // other value such as "B1" gives true.
                if(string.IsNullOrEmpty(value))
                {
                    ContinueButtonEnabled = false;
                }
                else
                {
                    ContinueButtonEnabled = true;
                }
                RaisePropertyChanged(nameof(ScannedBin));
            }
        }

        public BinDto SelectedItem
        {
            // Always null, so the list never holds a selection; each set only hands the tapped
            // item to ProcessSelection.
            get => null;
            set
            {
                ProcessSelection(value);
                RaisePropertyChanged(nameof(SelectedItem));
            }
        }

        public RangeObservableCollection<BinDto> TransportBins { get; set; } = new RangeObservableCollection<BinDto>();
        public bool NoDataVisible { get; set; } = true;

        #endregion

        #region Constructor
        public ScanInScanTransportBinsViewModel(ICoreMobileServicesFactory coreFactory, IBinService binService, Lazy<IAuthenticationService> authenticationService) 
            : base(coreFactory)
        {
            _binService = binService;
            _authenticationService = authenticationService;
            TransportBins = new RangeObservableCollection<BinDto>();
        }
        #endregion


        public override async Task OnContinue()
        {
            // Nothing is sent to the service until a bin name is present.
            if (string.IsNullOrEmpty(ScannedBin)) return;
            try
            {
                var checkBin = await _binService.CheckTransportBinOnPicklistIsValid(ScannedBin, ProcessModel.Picklist.Id);
                ProcessModel.InitializeTransportBin(checkBin.Bin);
                // ToList takes a copy of the bins listed at this moment, so later refreshes do not
                // change what the process model holds.
                ProcessModel.InitializeTransportBins(TransportBins.ToList());
                await this.CoreMethods.PushPageModel<ScanInScanBarcodeViewModel>(ProcessModel);
            }
            catch (Exception e)
            {
                // On any failure the page stays here and only the message is shown.
                await PopupHelper.ErrorOk(e.Message);
            }
        }

        protected override Task<ValidationResult> OnContinueValidate()
        {
            // No check is made here; OnContinue checks the bin through the service itself.
            return Task.FromResult((ValidationResult) null);
        }

        protected override async void ViewIsAppearing(object sender, EventArgs e)
        {
            try
            {
                if (ProcessModel != null) await GetTransportBins(ProcessModel.Picklist.Id);
            }
            catch (Exception ex)
            {
                await PopupHelper.ErrorOk(ex.Message);
            }

            // Runs after the load attempt whether or not it failed, dropping these two page models
            // from navigation.
            CoreMethods.RemoveFromNavigation<ScanInReportStockShortageViewModel>(false);
            CoreMethods.RemoveFromNavigation<ScanInPutToBoxWithItemInfoViewModel>(false);
        }

        private async Task GetTransportBins(int picklistId)
        {
            var results = await _binService.GetTransportBins(picklistId);
            // Clearing before adding replaces the list instead of appending to it.
            TransportBins.Clear();
            TransportBins.AddRange(results);

            // NoDataVisible follows every load, so an empty refresh shows the empty-state view.
            NoDataVisible = !results.Any();
            RaisePropertyChanged(nameof(NoDataVisible));
        }

        private void ProcessSelection(BinDto selectedItem)
        {
            if (selectedItem == null || selectedItem.Id == null)
            {
                return;
            }

            // Setting ScannedBin enables continue, and the command then runs as if continue had
            // been pressed.
            ScannedBin = selectedItem.Name.ToString();
            ContinueCommand.Execute(null);
        }
    }
}
