/*
 * View model base for choosing a picklist by scanning or typing a picklist number or transport
 * bin, or by tapping a row in the list of active picklists. Each time the page appears the list is
 * reloaded through RefreshListCommand. The scanned text is parsed on demand into a picklist id, a
 * transport bin id and a bin group. OnContinueValidate resolves that input against the list and
 * the bin service, then loads the sorted picklist detail into fields. OnContinue reads those
 * fields, so it relies on validation having run first. It then fills the process model and hands
 * navigation to the subclass.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using velnovio.Infrastructure.Common.Standard.Dtos.Bins;
using velnovio.Infrastructure.Common.Standard.Dtos.Picklist;
using velnovio.Infrastructure.Common.Standard.Enums;
using velnovio.Infrastructure.Common.Standard.Extensions;
using velnovio.Infrastructure.Common.Standard.Interfaces.Core;
using velnovio.Mobile.Core;
using velnovio.Mobile.Core.Mvvm;
using velnovio.Mobile.Features.ScanIn;
using velnovio.Mobile.Fresh.Interfaces;
using velnovio.Mobile.Helpers;
using velnovio.Mobile.Interfaces.Core.Services;
using velnovio.MobileShared.Core;
using velnovio.MobileShared.Helpers;
using velnovio.MobileShared.Interfaces;
using velnovio.MobileShared.Models;
using velnovio.MobileShared.Resources;
using velnovio.MobileShared.ServiceClient.Interfaces;
using velnovio.MobileShared.Services.VelnovioSettings;
using velnovio.MobileShared.Services.Stock;
using Xamarin.Forms;

namespace velnovio.Mobile.Features.Common.Picklist
{
    public abstract class ScanPicklistBaseViewModel<TModel> : ProcessViewModelBase<TModel>, IResettableViewModel where TModel : class
    {

        #region Fields

        /// <summary>
        /// Service client used for both the active-picklist list and the per-picklist detail query.
        /// </summary>
        protected readonly IPicklistServiceClient PicklistServiceClient;
        private readonly IAppSettings _appSettings;
        protected readonly IVelnovioSettingsService _velnovioSettingsService;
        private readonly IBinService _binService;
        /// <summary>
        /// Grouping option passed unchanged to every GetPicklistDetail call.
        /// </summary>
        private readonly PicklistGroupItemsOptionsEnum _groupItems;
        /// <summary>
        /// Copied from the matched picklist during validation and passed to InitializeModel; stays
        /// false when no match was found.
        /// </summary>
        protected bool _isOneScanShipping;
        /// <summary>
        /// Both filters are passed as arguments to GetActivePicklists, so filtering happens in that
        /// call rather than here.
        /// </summary>
        private readonly bool _onlyParentPicklists;
        private readonly bool _hide1SS;

        /// <summary>
        /// Raw scanned or typed text; ScannedPicklistId, ScannedTransportBinId and the bin group
        /// are all derived from it on every read.
        /// </summary>
        private string _scannedPicklistOrTransportBin;
        private bool _isRefreshing;
        /// <summary>
        /// Constructor flag only; Init combines it with the PickingBinsEnabled setting to produce
        /// IsScanInPage.
        /// </summary>
        private bool _isScanIn;
        /// <summary>
        /// Sorted detail loaded during validation and reused by OnContinue without a second
        /// request.
        /// </summary>
        private IList<PicklistDetailDto> _picklistDetail;
        private bool _isBoxPhysicallyFullEnabled;

        /// <summary>
        /// Read by HandleToolbarItems during Init, so a subclass must set it before Init runs for
        /// the history item to appear.
        /// </summary>
        protected bool ShowScanInHistoryMenuItem { get; set; } = false;

        private IVelnovioCommand _showScanInHistoryCommand;

        #endregion

        /// <summary>
        /// Creates ActivePicklists up front so bindings and IsActivePicklistEmpty never see a null
        /// collection; assigning the scan text through its setter also refreshes the Continue
        /// command state.
        /// </summary>
        protected ScanPicklistBaseViewModel(ICoreMobileServicesFactory coreFactory, IPicklistServiceClient picklistServiceClient, IAppSettings appSettings, IVelnovioSettingsService velnovioSettingsService, IBinService binServiceClient, PicklistGroupItemsOptionsEnum groupItems = PicklistGroupItemsOptionsEnum.None, bool onlyParentPicklists = false, bool hide1SS=false, bool isScanIn = false) : base(coreFactory)
        {
            
            PicklistServiceClient = picklistServiceClient;
            _appSettings = appSettings;
            _velnovioSettingsService = velnovioSettingsService;
            _binService = binServiceClient;
            _groupItems = groupItems;
            _hide1SS = hide1SS;
            _onlyParentPicklists = onlyParentPicklists;

            ActivePicklists = new RangeObservableCollection<PicklistListModel>();
            ScannedPicklistOrTransportBin = null;
            ExcludeSplitPicklists = false;
            _isScanIn = isScanIn;
        }

        public override void Init(object initData)
        {
            base.Init(initData);

            HandleToolbarItems();
            // Blocks on the async settings call; the scan-in mode needs both this setting and the
            // constructor flag.
            bool scanInSettings = _velnovioSettingsService.GetValueAsBool(VelnovioDbSettingsEnum.PickingBinsEnabled).Result;
            IsScanInPage = scanInSettings && _isScanIn;
            // The prompt label mentions transport bins only in scan-in mode.
            ScanInText = IsScanInPage ? VelnovioMobileResource.General_PicklistOrTransportBin : VelnovioMobileResource.General_PicklistNumber;
        }

        public override void ReverseInit(object returnedData)
        {
            base.ReverseInit(returnedData);
            // Coming back from a later page clears the previous scan so the user starts fresh.
            Reset();
        }

        /// <summary>
        /// True until the first GetActivePicklists finishes; IsInitialLoad combines it with
        /// IsRefreshing.
        /// </summary>
        private bool _initialLoad = true;

        protected override void ViewIsAppearing(object sender, EventArgs e)
        {
            base.ViewIsAppearing(sender, e);
            // Remove any previous items in the stack when we navigate back to this page
            CoreMethods.RemoveFromNavigation<ScanInScanBarcodeViewModel>();
            CoreMethods.RemoveFromNavigation<ScanInPutToBoxWithItemInfoViewModel>();
            CoreMethods.RemoveFromNavigation<ScanInQuantityWithItemInfoViewModel>();
            CoreMethods.RemoveFromNavigation<ScanInSerialNumberWithItemInfoViewModel>();

            IsRefreshing = true;
            // IsInitialLoad depends on IsRefreshing, so its change is raised by hand.
            RaisePropertyChanged(nameof(IsInitialLoad));
            RefreshListCommand.Execute(null);
        }

        /// <summary>
        /// Id the rest of the flow works on: the picklist bound to a scanned transport bin, or the
        /// scanned picklist id.
        /// </summary>
        protected int _picklistId;

        /// <summary>
        /// Returns null when the input is usable and a ValidationResult carrying a message
        /// otherwise, leaving _picklistId, _picklistDetail and the flags set for OnContinue.
        /// </summary>
        protected override async Task<ValidationResult> OnContinueValidate()
        {
            // Neither a picklist number nor a transport bin could be parsed from the scan.
            if (ScannedPicklistId == 0 && ScannedTransportBinId == null)
            {
                return new ValidationResult(VelnovioMobileResource.PickToBox_PicklistNotFound);
            }

            var basePicklistMatch = default(PicklistDto);
            var scannedPicklistMatch = default(PicklistDto);
            var scannedTransportBinMatch = default(PicklistDto);
            var picklistOnTransportBin = 0;

            string transportBinNotValidMessage = string.Empty;

            TransportBinDocumentMatchDto transportBinDocuments = default;
            IsTBinScannedOrNoTBin = false;
            // An exact id match wins as scannedPicklistMatch; otherwise a picklist listing the
            // scanned id among its ChildIds is recorded as the parent, the last such parent
            // winning.
            foreach (var item in ActivePicklists)
            {
                if (item.Id == ScannedPicklistId)
                {
                    scannedPicklistMatch = item;
                }
                else if (item.ChildIds != null)
                {
                    if (item.ChildIds.Any(x => x == ScannedPicklistId))
                    {
                        basePicklistMatch = item;
                    }
                }
            }

            if (scannedPicklistMatch == null && !IsScanInPage)
            {
                if (basePicklistMatch != null)
                {
                    // Example: scanning 57 when list entry 50 has ChildIds [57] rejects the scan
                    // with a message naming picklist 50.
                    return new ValidationResult(string.Format(VelnovioMobileResource.PickToBox_ScanBasePicklist, basePicklistMatch.Id));
                }
                return new ValidationResult(VelnovioMobileResource.PickToBox_PicklistNotFound);
            }

            if (ScannedTransportBinId != null && IsScanInPage)
            {
                // Any exception from either bin call becomes the message instead of propagating;
                // the bin flag is set only when both calls succeed.
                try
                {
                    transportBinDocuments = await _binService.CheckTransportBinIsValid(ScannedTransportBinId);
                    TransportBin = await _binService.GetBinByName(ScannedTransportBinId);
                    picklistOnTransportBin = transportBinDocuments.DocumentId;
                    IsTBinScannedOrNoTBin = true;
                    scannedTransportBinMatch = ActivePicklists.FirstOrDefault(x => x.Id == picklistOnTransportBin);
                }
                catch (Exception ex)
                {
                    transportBinNotValidMessage = ex.Message;
                }
            }

            // When the text reads as both a picklist id and a bin name, such as "1234", the user's
            // popup answer decides whether it is treated as a bin.
            if ((ScannedPicklistId.ToString() == ScannedTransportBinId) && IsScanInPage && IsTBinScannedOrNoTBin)
            {
                IsTBinScannedOrNoTBin = await PopupHelper.ScanInConfirmation();
            }

            _picklistId = IsTBinScannedOrNoTBin ? picklistOnTransportBin : ScannedPicklistId;
            var picklistMatch = IsTBinScannedOrNoTBin ? scannedTransportBinMatch : scannedPicklistMatch;

            // Rejects a parsed picklist id whose combination with the rest of the scanned text the
            // helper does not accept.
            if (!IsTBinScannedOrNoTBin && !ScannedPicklistHelper.IsValid(ScannedPicklistOrTransportBin) && ScannedPicklistId != 0)
            {
                return new ValidationResult(VelnovioMobileResource.PickToBox_PicklistCombinationNotFound);
            }

            // After a failed bin check, validation stops here only when no picklist id was parsed;
            // with a picklist id it carries on as a picklist scan.
            if ((IsTBinScannedOrNoTBin && !transportBinNotValidMessage.IsNullOrEmpty()) || (ScannedPicklistId == 0 && !transportBinNotValidMessage.IsNullOrEmpty()))
            {
                return new ValidationResult(transportBinNotValidMessage);
            }

            // Null when the scan carries no bin group; it narrows the detail query and is passed
            // on to the process model.
            var binGroupName = ScannedPicklistHelper.GetBinGroup(ScannedPicklistOrTransportBin);

            _picklistDetail = ItemSortingHelper.OrderItems(await PicklistServiceClient.GetPicklistDetail(_picklistId, ExcludeSplitPicklists, _groupItems, binGroupName));

            // An empty result is reported as not found for a plain picklist, or as a bad
            // combination when a bin group narrowed the query.
            if (!_picklistDetail.Any())
            {
                return binGroupName == null ? new ValidationResult(VelnovioMobileResource.PickToBox_PicklistNotFound) :
                                              new ValidationResult(VelnovioMobileResource.PickToBox_PicklistCombinationNotFound);
            }


            // picklistMatch can be null when the bin's document is not among ActivePicklists or
            // the scan-in path found no picklist match; the empty-detail check above does not rule
            // this out, so without a match both flags stay off.
            _isOneScanShipping = picklistMatch?.OneScanShipping ?? false;
            _isBoxPhysicallyFullEnabled = picklistMatch?.IsBoxPhysicallyFullEnabled ?? false;
            // Null tells the base class validation passed.
            return null;
        }

        public override async Task OnContinue()
        {
            // Re-reads the setting asynchronously rather than reusing the value read in Init.
            var transportBinSettingEnabled = await _velnovioSettingsService.GetValueAsBool(VelnovioDbSettingsEnum.PickingBinsEnabled);

            var transportBinDtos = await _binService.GetTransportBins(_picklistId);

            ((IPicklistProcessModel)ProcessModel).InitializeModel(
                _picklistId,
                _isOneScanShipping,
                _picklistDetail,
                ExcludeSplitPicklists,
                ScannedPicklistHelper.GetBinGroup(ScannedPicklistOrTransportBin),
                0,
                _isBoxPhysicallyFullEnabled);

            ((IPicklistProcessModel)ProcessModel).InitializeTransportBins(transportBinDtos.ToList());

            // With transport bins disabled the model is already filled, so the subclass goes
            // straight to its next page.
            if (!transportBinSettingEnabled)
            {
                await GoToNextPage();
                return;
            }

            //for ScanIn bin will be scanned in ScanIn process
            if (!IsScanInPage)
            {
                // Outside scan-in the subclass receives whether a bin was resolved during
                // validation.
                await GotToTransportBinSelection(IsTBinScannedOrNoTBin);
                return;
            }

            ((IPicklistProcessModel)ProcessModel).InitializeTransportBin(TransportBin);
            //For scanIn Module
            if (transportBinSettingEnabled && transportBinDtos != null && transportBinDtos.Count() == 1)
            {
                ((IPicklistProcessModel)ProcessModel).InitializeTransportBin(transportBinDtos.First());
                // In scan-in, a picklist with exactly one transport bin uses that bin, overriding
                // the one from validation; with none, no bin has to be chosen; otherwise the
                // validation flag decides.
                IsTBinScannedOrNoTBin = true;
            }
            else if (transportBinDtos != null && transportBinDtos.Count() == 0)
            {
                IsTBinScannedOrNoTBin = true;
            }
            await GotToTransportBinSelection(IsTBinScannedOrNoTBin);
        }

        public override bool CanContinue(object param)
        {
            // Continue is enabled as soon as either a picklist id or a bin name can be parsed.
            return ScannedPicklistId != 0 || !ScannedTransportBinId.IsNullOrEmpty();
        }

        public string ScannedPicklistOrTransportBin
        {
            get => _scannedPicklistOrTransportBin;
            set
            {
                _scannedPicklistOrTransportBin = value;
                RaisePropertyChanged(nameof(ScannedPicklistOrTransportBin));
                // The parsed ids depend on this text, so the Continue state is re-evaluated on
                // every change.
                ChangeContinueCanExecute();
            }
        }

        public int ScannedPicklistId
        {
            // Derived on each read; 0 means no picklist number was recognised.
            get => ScannedPicklistHelper.GetPicklistId(ScannedPicklistOrTransportBin);
        }

        public string ScannedTransportBinId
        {
            get => ScannedPicklistHelper.GetTransportBinId(ScannedPicklistOrTransportBin);
        }

        /// <summary>
        /// Passed both to the detail query and to the process model.
        /// </summary>
        public bool ExcludeSplitPicklists { get; set; }

        public async Task GetActivePicklists()
        {
            // Raised on the main thread before the request so the list shows its busy state.
            Device.BeginInvokeOnMainThread(() => IsRefreshing = true);
            RaisePropertyChanged(nameof(IsActivePicklistEmpty));
            var picklists = await PicklistServiceClient.GetActivePicklists(_appSettings.LocationCode, _onlyParentPicklists, _hide1SS);

            // Cleared before the result is checked, so a null or empty response leaves an empty
            // list.
            ActivePicklists.Clear();

            if (picklists != null && picklists.Any())
            {
                var activePicklistList = new List<PicklistListModel>();

                // Bins are fetched in one request and only when there is at least one picklist.
                var lstData = await _binService.GetTransportBinsAttachedToDocumentType(BinDocumentTypeEnum.Picklist);

                // Picklists without items are skipped; the rest are ordered oldest first, ties
                // broken by id.
                foreach (var picklist in picklists.Where(x => x.ItemsCount > 0).OrderBy(x => x.Created).ThenBy(x => x.Id))
                {
                    // Example: picklist 12 with bins A and B attached shows "A, B"; with none it
                    // shows an empty string.
                    var connectedTransportBins = string.Join(", ", lstData.ToList().Where(a => a.DocumentId == picklist.Id).Select(bin => bin.Bin.Name));
                    activePicklistList.Add(new PicklistListModel(picklist) { ConnectedTransportBins = connectedTransportBins });
                }

                ActivePicklists.AddRange(activePicklistList);
            }
            Device.BeginInvokeOnMainThread(() =>
            {
                IsRefreshing = false;
                RaisePropertyChanged(nameof(IsActivePicklistEmpty));
            });
            IsInitialLoad = false;
            RaisePropertyChanged(nameof(IsActivePicklistEmpty));
        }

        public RangeObservableCollection<PicklistListModel> ActivePicklists { get; set; }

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
        /// The empty state shows only after a refresh finishes with no rows.
        /// </summary>
        public bool IsActivePicklistEmpty => !IsRefreshing && ActivePicklists.Count == 0;

        public bool IsInitialLoad
        {
            // True only during the first load's refresh, which lets the page tell the first load
            // apart from a pull-to-refresh.
            get => _initialLoad && IsRefreshing;

            set
            {
                _initialLoad = value;
                RaisePropertyChanged(nameof(IsInitialLoad));
            }
        }

        public PicklistDto SelectedItem
        {
            // Always reads back null, so bound views never keep a row selected after the tap is
            // handled.
            get => null;
            set
            {
                ProcessSelection(value);
                RaisePropertyChanged(nameof(SelectedItem));
            }
        }

        private void ProcessSelection(PicklistDto selectedItem)
        {
            // Reset passes null, and ids of 0 or below are ignored, so clearing the selection
            // never triggers Continue.
            if (selectedItem == null || selectedItem.Id <= 0)
            {
                return;
            }

            // A tapped row goes through the same parsing and validation path as a scanned picklist
            // number.
            ScannedPicklistOrTransportBin = selectedItem.Id.ToString();
            ContinueCommand.Execute(null);
        }



        public void Reset()
        {
            ScannedPicklistOrTransportBin = null;
            SelectedItem = null;
        }



        private ICommand _refreshListCommand;

        /// <summary>
        /// Created once; it cannot execute while a refresh is running.
        /// </summary>
        public ICommand RefreshListCommand => _refreshListCommand ?? (_refreshListCommand = new VelnovioTaskCommand(arg => GetActivePicklists(), arg => !IsRefreshing));

        public bool IsPickingProcessVisible { get; set; }
        public string ScanInText { get; set; }

        /// <summary>
        /// Opens the history page non-modally, sharing the current ProcessModel.
        /// </summary>
        private IVelnovioCommand ShowScanInHistoryCommand => _showScanInHistoryCommand ?? (_showScanInHistoryCommand = new VelnovioTaskCommand(arg => CoreMethods.PushPageModel<ScanInHistoryViewModel>(ProcessModel, modal: false, animate: true), arg => true, this));

        #region Abstract Declarations
        /// <summary>
        /// Used when transport bins are disabled by the setting.
        /// </summary>
        protected abstract Task GoToNextPage();
        /// <summary>
        /// Used when transport bins are enabled; the flag says whether a bin is already resolved or
        /// none is needed.
        /// </summary>
        protected abstract Task GotToTransportBinSelection(bool isTransportBinScanned=false);

        #endregion

        #region Private Methods
        protected void HandleToolbarItems()
        {
            // Replaces the toolbar collection on each call instead of adding to it, so repeated
            // calls do not duplicate the history item.
            ToolbarItems = new ObservableCollection<ToolbarItem>();
 
            if (ShowScanInHistoryMenuItem)
            {
                ToolbarItem historyMenu = new ToolbarItem
                {
                    Text = VelnovioMobileResource.General_History,
                    Order = ToolbarItemOrder.Secondary,
                    Command = ShowScanInHistoryCommand
                };
                ToolbarItems.Add(historyMenu);
            }
        }

        bool IsScanInPage { get; set; }
        /// <summary>
        /// Set during validation and possibly changed in OnContinue; it chooses between the bin
        /// path and the picklist path.
        /// </summary>
        bool IsTBinScannedOrNoTBin { get; set; }
        BinDto TransportBin { get; set; }
        #endregion
    }
}
