/*
 * Lets the user attach a transport bin to the current picklist, either by entering a bin name or
 * by tapping one of the bins already linked to the picklist. That list is loaded from the bin
 * service when the view appears and on refresh. A validation override checks the entered bin with
 * the service and rejects a bin held by another document. OnContinue then links the bin to the
 * picklist, marks the process model as using that bin, and hands navigation to the derived class.
 * The skip command hands over with the skipped flag set instead.
 */
using AutoMapper;
using velnovio.Infrastructure.Common.Standard.Dtos.Bins;
using velnovio.Infrastructure.Common.Standard.Dtos.ModelDto.Bins;
using velnovio.Infrastructure.Common.Standard.Dtos.Stock;
using velnovio.Infrastructure.Common.Standard.Enums;
using velnovio.Mobile.Core;
using velnovio.Mobile.Core.Mvvm;
using velnovio.Mobile.Interfaces.Core.Services;
using velnovio.MobileShared.Core;
using velnovio.MobileShared.Enums;
using velnovio.MobileShared.Interfaces;
using velnovio.MobileShared.Models.Common;
using velnovio.MobileShared.Resources;
using velnovio.MobileShared.Services.Authentication;
using velnovio.MobileShared.Services.Stock;
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace velnovio.Mobile.Features.Common.Picklist
{
    public abstract class ScanInTransportBinsViewModelBase : ProcessViewModelBase<PicklistProcessModel>
    {
        /// <summary>
        /// Kept in step with ScannedBin by its setter: true exactly when the scanned text is
        /// non-empty.
        /// </summary>
        public bool ContinueButtonEnabled { get; set; }
        private string _scannedBin { get; set; }

        private bool _isRefreshing;
        private readonly IBinService _binService;
        private readonly Lazy<IAuthenticationService> _authenticationService;
        private readonly Lazy<IAppSettings> _appSettings;        
        private ICommand _refreshListCommand;
        private ICommand _skipCommand;

        public bool IsRefreshing { get { return _isRefreshing; } set { _isRefreshing = value; RaisePropertyChanged("IsRefreshing"); } }
        public BinDto SelectedItem
        {
            // Always returns null, so a selection is never stored; each tap is handled in the
            // setter.
            get { return null; }
            set
            {
                ProcessSelection(value);
                RaisePropertyChanged("SelectedItem");
            }
        }

        public bool CanSkipTransportBin
        {
            // Evaluated on every read from the current user's permissions, resolving the lazy
            // authentication service on first use.
            get { return _authenticationService.Value.User.HasPermission("SPLTB"); }
        }

        public RangeObservableCollection<BinDto> TransportBins { get; set; } = new RangeObservableCollection<BinDto>();
        /// <summary>
        /// Starts true and only changes to false, when a load returns at least one bin.
        /// </summary>
        public bool NoDataVisible { get; set; } = true;

        public ICommand RefreshListCommand
        {
            get
            {
                // Built once on first access and executable only while IsRefreshing is false.
                return _refreshListCommand ?? (_refreshListCommand = new VelnovioTaskCommand(
                    async arg =>
                    {
                        await GetTransportBins(ProcessModel.Picklist.Id);
                    },
                    arg => !IsRefreshing));
            }
        }

        public ICommand SkipCommand
        {
            get
            {
                return _skipCommand ?? (_skipCommand = new VelnovioTaskCommand(
                    async (arg) =>
                    {
                        // Passes true so the derived class can tell the bin step was skipped; this
                        // command is always executable.
                        await RedirectToPicklistAsync(true);
                    },
                    args => true));
            }
        }

        protected ScanInTransportBinsViewModelBase(ICoreMobileServicesFactory coreFactory, IBinService binService, Lazy<IAuthenticationService> authenticationService, Lazy<IAppSettings> appSettings)
          : base(coreFactory)
        {
            _binService = binService;
            _authenticationService = authenticationService;
            _appSettings = appSettings;

            TransportBins = new RangeObservableCollection<BinDto>();
        }

        /// <summary>
        /// The concrete view model navigates back to the picklist; the flag says whether the
        /// transport bin step was skipped.
        /// </summary>
        protected abstract Task RedirectToPicklistAsync(bool transportBinSkipped = false);

        public string ScannedBin
        {
            get
            {
                return _scannedBin;
            }
            set
            {
                _scannedBin = value;

                if (string.IsNullOrEmpty(value))
                {
                    ContinueButtonEnabled = false;
                }
                else
                {
                    ContinueButtonEnabled = true;
                }

                RaisePropertyChanged("ScannedBin");
            }
        }

        public override async Task OnContinue()
        {
            // The name stored on the picklist is the one returned by the bin lookup, not the raw
            // scanned text.
            var binName = await ConnectToPicklist();

            ProcessModel.Picklist.OnTransportBin = true;
            ProcessModel.Picklist.SelectedTransportBin = binName;

            // A picklist already Done keeps its status so attaching a bin does not reopen it; any
            // other status becomes Inprogress.
            if(ProcessModel.Picklist.PickingStatus != PicklistPickingProgressEnum.Done)
            {
                ProcessModel.Picklist.PickingStatus = PicklistPickingProgressEnum.Inprogress;
            }
            
            await RedirectToPicklistAsync();
        }

        private async Task<string> ConnectToPicklist()
        {
            var bin = await _binService.GetBinByName(ScannedBin, false);

            TransportBinDocumentMatchDto dto = new TransportBinDocumentMatchDto
            {
                Bin = bin,
                DocumentType = BinDocumentTypeEnum.Picklist,
                DocumentId = ProcessModel.Picklist.Id
            };

            // Links the looked-up bin to this picklist's Id as a Picklist document.
            await _binService.ConnectStockDocuments(dto);

            return bin.Name;
        }

        protected override async Task<ValidationResult> OnContinueValidate()
        {
            // An empty entry gets the same message as a bin that does not exist.
            if (string.IsNullOrEmpty(ScannedBin))
            {
                return new ValidationResult(VelnovioMobileResource.Picklist_TransportBinDoesNotExists);
            }

            try
            {
                // Any exception from this call or the checks below is caught and reported as the
                // bin not existing.
                var validationDto = await _binService.ValidateTransportBin(ScannedBin, _appSettings.Value.LocationCode);

                // A bin linked to no document, or to this picklist, passes. Example: on picklist
                // 12, a bin whose DocumentId is 40 with type Picklist fails with the in-use
                // message formatted with "40"; a document type other than these two fails with an
                // empty message.
                if (validationDto.DocumentId != null && validationDto.DocumentId != ProcessModel.Picklist.Id)
                {
                    var errorMessage = "";
                    switch (validationDto.DocumentType)
                    {
                        case BinDocumentTypeEnum.Picklist:
                            errorMessage = string.Format(VelnovioMobileResource.Picklist_TransportBinInUse, string.Format("{0}", validationDto.DocumentId.Value));
                            break;
                        case BinDocumentTypeEnum.Replenishment:
                            errorMessage = string.Format(VelnovioMobileResource.Picklist_TransportBinInUseReplenishment, string.Format("{0}", validationDto.DocumentId.Value));
                            break;
                    }
                    return new ValidationResult(errorMessage);
                }
            }
            catch
            {
                return new ValidationResult(VelnovioMobileResource.Picklist_TransportBinDoesNotExists);
            }

            // A null result means the entered bin passed validation.
            return await Task.FromResult<ValidationResult>(null);
        }

        protected override async void ViewIsAppearing(object sender, EventArgs e)
        {
            // ProcessModel can still be null when the view first appears, so loading waits until
            // it is set.
            if (ProcessModel != null)
            {
                await GetTransportBins(ProcessModel.Picklist.Id);
            }
        }

        private async Task GetTransportBins(int picklistId)
        {
            var bins = await _binService.GetTransportBins(picklistId);
            // Clearing before adding replaces the list, so a refresh does not duplicate bins.
            TransportBins.Clear();
            TransportBins.AddRange(bins);

            if (bins.Any())
            {
                NoDataVisible = false;
                RaisePropertyChanged("NoDataVisible");
            }
        }

        private void ProcessSelection(BinDto selectedItem)
        {
            // A null item or an item without an Id is ignored.
            if (selectedItem?.Id == null)
            {
                return;
            }

            // Setting ScannedBin enables continue, then the continue command runs the same
            // validation and continue path as the button.
            ScannedBin = selectedItem.Name.ToString();
            ContinueCommand.Execute(null);
        }
    }
}
