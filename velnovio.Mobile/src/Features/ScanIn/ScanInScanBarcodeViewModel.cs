/*
 * Drives the scan-in barcode step: a scanned code is either an action code (box range or box
 * definition, which opens a modal) or an item code checked against the current picklist.
 * OnContinueValidate classifies the code and stores the action, and OnContinue then routes on it.
 * Item codes go to a serial-number page, a quantity page, or a put-into-box call followed by the
 * put-to-box page, splitting order lines and releasing emptied transport bins along the way. The
 * picklist's NextItemScanned event lets the put-to-box page re-enter OnContinue. A static detach
 * action ensures that each Init unsubscribes the handler attached by the previous Init.
 */
using FreshMvvm;
using velnovio.Infrastructure.Common.Standard.Dtos.Bins;
using velnovio.Infrastructure.Common.Standard.Enums;
using velnovio.Infrastructure.Common.Standard.Interfaces.Core;
using velnovio.Mobile.Core;
using velnovio.Mobile.Features.Common.Picklist;
using velnovio.Mobile.Interfaces.Core;
using velnovio.Mobile.Interfaces.Core.Services;
using velnovio.Mobile.Resources;
using velnovio.MobileShared.Enums;
using velnovio.MobileShared.Helpers;
using velnovio.MobileShared.Models.Common;
using velnovio.MobileShared.Interfaces.Core;
using velnovio.MobileShared.Resources;
using velnovio.MobileShared.ServiceClient.Interfaces;
using velnovio.MobileShared.Services.Item;
using velnovio.MobileShared.Services.Picklist;
using velnovio.MobileShared.Services.VelnovioSettings;
using velnovio.MobileShared.Services.Stock;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Unity;
using Xamarin.Forms;
using ValidationHelper = velnovio.Mobile.Helpers.ValidationHelper;

namespace velnovio.Mobile.Features.ScanIn
{
    /// <summary>
    /// Page model for the barcode step, with ScanInProcessModel as the state passed to every page
    /// it pushes.
    /// </summary>
    public class ScanInScanBarcodeViewModel : PicklistProcessViewModelBase<ScanInProcessModel, ScanInScanPicklistViewModel, ScanInScanBarcodeViewModel>
    {
        /// <summary>
        /// Each service is wrapped in Lazy and resolved on its first .Value access.
        /// </summary>
        private readonly Lazy<IVelnovioSettingsService> _velnovioSettingsService;
        private readonly Lazy<IPicklistService> _picklistService;
        private readonly Lazy<IItemService> _itemService;
        private readonly Lazy<ICustomerOrderServiceClient> _customerOrderServiceClient;
        private readonly Lazy<IBinService> _binService;

        private string _scannedBarcode;
        /// <summary>
        /// Passed to ShouldDisplayBatchManagement; ResetModel sets it back to false.
        /// </summary>
        private bool _gs1Scanned;

        private IVelnovioCommand _openChangeBoxRangeDialogCommand;
        private IVelnovioCommand _openDefineBoxesDialogCommand;
        private IVelnovioCommand _emptyTransportBinCommand;
        /// <summary>
        /// Null until the first HandleToolbar call, which uses null to mean the toolbar has not
        /// been built yet.
        /// </summary>
        private ObservableCollection<ToolbarItem> _toolbarItems = null;
        /// <summary>
        /// Written by OnContinueValidate and read by OnContinue, so validation must run before
        /// continuing for the action path to be taken.
        /// </summary>
        private InputActionEnum? _scannedAction;
        private bool _isRefreshing;
        private bool _isEntryEnabled;
        /// <summary>
        /// Static, so it is shared by every instance; it holds the unsubscribe step for the last
        /// picklist that Init subscribed to.
        /// </summary>
        private static Action _detachPicklistHandlers;

        public ScanInScanBarcodeViewModel(ICoreMobileServicesFactory coreFactory, 
            Lazy<IVelnovioSettingsService> velnovioSettingsService, 
            Lazy<IPicklistService> picklistService,
            Lazy<IItemService> itemService,
            Lazy<IPicklistServiceClient> picklistServiceClient,
            Lazy<ICustomerOrderServiceClient> customerOrderServiceClient,
            Lazy<IBinService> binService) : base(coreFactory, picklistServiceClient)
        {
            _velnovioSettingsService = velnovioSettingsService;
            _picklistService = picklistService;
            _itemService = itemService;
            _customerOrderServiceClient = customerOrderServiceClient;
            ShowScanInHistoryMenuItem = true;
            _binService = binService;
        }

        /// <summary>
        /// Returns a new ScanInProcessModel on every read.
        /// </summary>
        public override IPicklistProcessModel PicklistProcessModel => new ScanInProcessModel();
        /// <summary>
        /// Read through CurrentItem, so it depends on the picklist having a current item.
        /// </summary>
        public override int PicklistId => ProcessModel.Picklist.CurrentItem.PicklistId;
        public override string PicklistBinGroup => ProcessModel.Picklist.BinGroup;
        public override bool IsOneScanShipping => ProcessModel.Picklist.IsOneScanShipping;
        public override int PageCurrent => ProcessModel.Picklist.PageCurrent;
        public override bool ExcludeSplitPicklists => ProcessModel.Picklist.ExcludeSplitPicklists;

        public bool IsRefreshing
        {
            get { return _isRefreshing; }
            set
            {
                _isRefreshing = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Raises a change notification only when the value actually changes.
        /// </summary>
        public bool IsEntryEnabled
        {
            get => _isEntryEnabled;
            set
            {
                if (_isEntryEnabled != value)
                {
                    _isEntryEnabled = value;
                    RaisePropertyChanged();
                }
            }
        }

        /// <summary>
        /// Plain auto-property with no notification; Init raises the change itself after setting
        /// it.
        /// </summary>
        public bool NoDataVisible { get; set; } = true;

        /// <summary>
        /// async void: entry stays disabled until the setting read below completes and the method
        /// reaches its last line.
        /// </summary>
        public override async void Init(object initData)
        {
            base.Init(initData);

            ResetModel();
            // Detaches the handler from the previous Init first, so one scan never runs OnContinue
            // twice.
            _detachPicklistHandlers?.Invoke();
            // The picklist is captured in a local so the detach action later unsubscribes from
            // this exact instance, even if ProcessModel.Picklist is replaced.
            var picklist = ProcessModel.Picklist;
            ProcessModel.Picklist.NextItemScanned += HandleScannedItem;
            _detachPicklistHandlers = () => picklist.NextItemScanned -= HandleScannedItem;

            // Any nonzero value counts as enabled; the no-data view is hidden only when transport
            // bins exist and the setting is on.
            var transportBinTransferEnabled = await _velnovioSettingsService.Value.GetValue<int>(VelnovioDbSettingsEnum.TransportBinTransfer);

            if (ProcessModel.TransportBins.Any() && transportBinTransferEnabled != 0)
            {
                NoDataVisible = false;
                RaisePropertyChanged(nameof(NoDataVisible));
            }

            IsEntryEnabled = true;
        }

        /// <summary>
        /// Clears the barcode, which through its setter also re-evaluates the continue command,
        /// then builds or refreshes the toolbar.
        /// </summary>
        private void ResetModel()
        {
            ScannedBarcode = null;
            _gs1Scanned = false;
            HandleToolbar();
        }

        protected override async Task<MobileShared.Core.ValidationResult> OnContinueValidate()
        {
            // Recognized action codes skip item validation entirely and return null; any other
            // code is checked against the picklist.
            _scannedAction = InputActionHelper.FindAction(ScannedBarcode);
            if (_scannedAction == null)
                return await IsScannedCodeValid();

            return null;
        }

        public override async Task OnContinue()
        {
            // Input is disabled while the scan is processed; Init sets it back to true, as do the
            // action and no-result paths.
            IsEntryEnabled = false;

            // Action codes never reach the item logic below; entry is re-enabled once the modal
            // push has been awaited.
            if (_scannedAction != null)
            {
                if(_scannedAction == InputActionEnum.BoxRange)
                {
                    ResetModel();
                    await OpenBoxRangeModal();
                }
                else if (_scannedAction == InputActionEnum.Boxes)
                {
                    ResetModel();
                    await OpenDefineBoxesModal();
                }

                IsEntryEnabled = true;
                
                return;
            }

            // Bin stock is refreshed before the routing checks below read the current item.
            await _itemService.Value.UpdateCurrentItemBinStockInformation(ProcessModel.Picklist);
            // An item tagged "SN", or one that needs batch management, is handed to the
            // serial-number page without any put-into-box call here.
            var isSerialNumberCode = ProcessModel.Picklist.CurrentItem.ItemInfo.Tags.Contains("SN") ||
                                     await _picklistService.Value.ShouldDisplayBatchManagement(
                                         ProcessModel.Picklist, _gs1Scanned);

            if (isSerialNumberCode)
            {
                ResetModel();
                await this.CoreMethods.PushPageModel<ScanInSerialNumberWithItemInfoViewModel>(ProcessModel, false, true);
                return;
            }

            var quantity = ProcessModel.Picklist.CurrentItem.QuantityToPick;
            var pickSplitting = false;

            // Example: QuantityToPick 5 with MaxPickSplittingQuantity 3 goes to the quantity page;
            // with a max of 10, or 0 (no limit), the line is split off at quantity 1 and processed
            // here.
            if (quantity > 1)
            {
                var maxSplittingQuantity = await _velnovioSettingsService.Value.GetValue<int>(VelnovioDbSettingsEnum.MaxPickSplittingQuantity);
                if (maxSplittingQuantity != 0 && quantity > maxSplittingQuantity)
                {
                    ResetModel();
                    await this.CoreMethods.PushPageModel<ScanInQuantityWithItemInfoViewModel>(ProcessModel, false, true);
                    return;
                }

                quantity = 1;
                await _picklistService.Value.SplitOrderLine(ProcessModel.Picklist, quantity);
                pickSplitting = true;
            }

            // When no split happened, quantity is at most 1; the line is still split if other
            // picklist items share its order line.
            if (!pickSplitting && ProcessModel.Picklist.Items.Count(x => x.OrderlineId == ProcessModel.Picklist.CurrentItem.OrderlineId) > 1)
            {
                await _picklistService.Value.SplitOrderLine(ProcessModel.Picklist, quantity);
            }

            // The barcode is the value of the first item code of type Barcode, or null if there is
            // none; transportBinId is null when no transport bin is set.
            var inputData = new PutIntoBoxModel(ProcessModel.Picklist.CurrentItem.PicklistId, //process picklist id
                                            ProcessModel.Picklist.CurrentItem.OrderlineId, //process orderline id
                                            quantity,//process quantity
                                            ProcessModel.Picklist.CurrentItem.Bin.Id,//process item source bin,
                                            ProcessModel.Picklist.CurrentItem.FromBox,//process item source box,
                                            ProcessModel.Picklist.CurrentItem.ToBox,//process item temp box,
                                            ProcessModel.Picklist.CurrentItem.ItemInfo?.Barcodes?.FirstOrDefault(x => x.Type == ItemCodeTypeEnum.Barcode)?.Value,//process item barcode,
                                            ProcessModel.Picklist.CurrentItem.InventoryKey.BatchNumber,
                                            ProcessModel.Picklist.CurrentItem.InventoryKey.BestBeforeDate, transportBinId: ProcessModel.TransportBin?.Id);
            var result = await this._picklistService.Value.PutIntoBox(inputData);

            // A null result keeps the user on this page with input re-enabled and the scanned
            // barcode left in place.
            if (result != null)
            {
                _picklistService.Value.MarkCurrentItemAsDeleted(ProcessModel.Picklist, result, quantity);

                // The source bin is released only when it is one of the process's transport bins
                // and no undeleted line still picks from it; this check must follow
                // MarkCurrentItemAsDeleted so the just-picked line counts as deleted.
                if (ProcessModel.TransportBins.Where(b => b.Id == ProcessModel.Picklist.CurrentItem.Bin.Id).Any()
                    && ProcessModel.Picklist.Items.Where(i => i.Bin.Id == ProcessModel.Picklist.CurrentItem.Bin.Id && !i.Deleted).Count() == 0)
                {
                    await _binService.Value.ReleaseTransportBin(ProcessModel.Picklist.CurrentItem.Bin.Name);
                }

                // Reset runs before navigating, so the barcode is cleared and toolbar commands
                // refreshed on return.
                ResetModel();
                await this.CoreMethods.PushPageModel<ScanInPutToBoxWithItemInfoViewModel>(ProcessModel, false, true);
            }
            else
            {
                IsEntryEnabled = true;
            }
        }

        public override bool CanContinue(object param)
        {
            // Continue is allowed only for a non-empty scanned barcode.
            return !string.IsNullOrEmpty(ScannedBarcode);
        }

        /// <summary>
        /// Each time this page reappears, the three follow-up pages are removed from the navigation
        /// stack, so none of them stay behind it.
        /// </summary>
        protected override void ViewIsAppearing(object sender, EventArgs e)
        {
            base.ViewIsAppearing(sender, e);
            CoreMethods.RemoveFromNavigation<ScanInPutToBoxWithItemInfoViewModel>();
            CoreMethods.RemoveFromNavigation<ScanInQuantityWithItemInfoViewModel>();
            CoreMethods.RemoveFromNavigation<ScanInSerialNumberWithItemInfoViewModel>();
        }

        /// <summary>
        /// The first call builds the items and appends them to the base ToolbarItems; later calls
        /// only re-evaluate CanExecute on every item there.
        /// </summary>
        private void HandleToolbar()
        {
            if (_toolbarItems == null)
            {
                _toolbarItems = GetToolbarItems();

                foreach (var toolbarItem in _toolbarItems)
                {
                    ToolbarItems.Add(toolbarItem);
                }

            }
            else
            {
                foreach (var toolbarItem in ToolbarItems)
                {
                    (toolbarItem.Command as IVelnovioCommand)?.ChangeCanExecute();
                }
            }
        }

        /// <summary>
        /// The define-boxes and box-range items are always added; the empty-transport-bin item is
        /// added only if a transport bin is set when the toolbar is first built.
        /// </summary>
        protected ObservableCollection<ToolbarItem> GetToolbarItems()
        {
            var toolbarItems = new ObservableCollection<ToolbarItem>();

            var BoxesDefineMenuItem = new ToolbarItem
            {
                Text = VelnovioMobileResource.BoxesDefine_Title,
                Order = ToolbarItemOrder.Secondary,
                Command = OpenDefineBoxesDialogCommand
            };
            toolbarItems.Add(BoxesDefineMenuItem);

            var boxRangeMenuItem = new ToolbarItem
            {
                Text = VelnovioMobileResource.BoxRange_Title,
                Order = ToolbarItemOrder.Secondary,
                Command = OpenChangeBoxRangeDialogCommand
            };
            toolbarItems.Add(boxRangeMenuItem);

            if (ProcessModel.TransportBin != null)
            {
                var transportBinEmptyMenuItem = new ToolbarItem
                {
                    Text = VelnovioMobileResource.ScanIn_TransportBinEmpty,
                    Order = ToolbarItemOrder.Secondary,
                    Command = EmptyTransportBinCommand
                };
                toolbarItems.Add(transportBinEmptyMenuItem);
            }

            return toolbarItems;
        }

        /// <summary>
        /// Created on first access and then cached; its can-execute check always returns true. The
        /// two commands below follow the same pattern.
        /// </summary>
        public IVelnovioCommand OpenChangeBoxRangeDialogCommand
        {
            get
            {
                return _openChangeBoxRangeDialogCommand ??
                       (_openChangeBoxRangeDialogCommand = new VelnovioTaskCommand(arg => OpenBoxRangeModal(),
                           arg => true, this));
            }
        }

        public IVelnovioCommand OpenDefineBoxesDialogCommand
        {
            get
            {
                return _openDefineBoxesDialogCommand ??
                       (_openDefineBoxesDialogCommand = new VelnovioTaskCommand(arg => OpenDefineBoxesModal(),
                           arg => true, this));
            }
        }

        public IVelnovioCommand EmptyTransportBinCommand
        {
            get
            {
                return _emptyTransportBinCommand ??
                       (_emptyTransportBinCommand = new VelnovioTaskCommand(
                           arg =>
                           {
                               return EmptyTransportBin();
                           },
                           arg => true, this));
            }
        }

        /// <summary>
        /// Each assignment notifies and re-evaluates the continue command, even when the value is
        /// unchanged.
        /// </summary>
        public string ScannedBarcode
        {
            get { return _scannedBarcode; }
            set
            {
                _scannedBarcode = value;
                RaisePropertyChanged();
                ChangeContinueCanExecute();
            }
        }

        /// <summary>
        /// The getter always returns null; assigning a bin runs ProcessSelection and then raises a
        /// change notification.
        /// </summary>
        public BinDto SelectedItem
        {
            get { return null; }
            set
            {
                ProcessSelection(value);
                RaisePropertyChanged();
            }
        }

        private async Task OpenBoxRangeModal()
        {
            await this.CoreMethods.PushPageModel<ChangeBoxRangeModalViewModel>(ProcessModel, true, true);
        }

        private async Task OpenDefineBoxesModal()
        {
            await this.CoreMethods.PushPageModel<DefineBoxesModalViewModel>(ProcessModel, true, true);
        }

        /// <summary>
        /// Delegates to the shared validator, passing the picklist, customer order client and
        /// current transport bin so the code is checked in that context.
        /// </summary>
        private async Task<MobileShared.Core.ValidationResult> IsScannedCodeValid()
        {
            return await ValidationHelper.IsScannedCodeValid(ScannedBarcode, _velnovioSettingsService, ProcessModel.Picklist, _customerOrderServiceClient, transportBin: ProcessModel.TransportBin);
        }

        /// <summary>
        /// Reacts only when the put-to-box page raises the event. Because this handler is async
        /// void, exceptions from OnContinue are caught here, and input is re-enabled with the error
        /// shown.
        /// </summary>
        private async void HandleScannedItem(object sender, EventArgs e)
        {
            if (sender is ScanInPutToBoxWithItemInfoViewModel)
            {
                try
                {
                    await OnContinue();
                }
                catch (Exception ex)
                {
                    IsEntryEnabled = true;
                    Core.Snackbar.Show(ex.Message);
                }
            }
        }

        private void ProcessSelection(BinDto selectedItem)
        {
            // A null selection or a selection without an Id is ignored.
            if (selectedItem?.Id == null)
            {
                return;
            }

            // Blocks on the name lookup through .Result, then makes the returned bin the process's
            // transport bin.
            var bin = _binService.Value.GetBinByName(selectedItem.Name.ToString()).Result;
            ProcessModel.InitializeTransportBin(bin);
        }

        /// <summary>
        /// Releases the bin by name before removing it from the process, since the removal would
        /// otherwise leave no name to release. It then confirms with a message and continues to the
        /// stock-shortage page.
        /// </summary>
        private async Task EmptyTransportBin()
        {
            await _binService.Value.ReleaseTransportBin(ProcessModel.TransportBin.Name);
            ProcessModel.RemoveTransportBin(ProcessModel.TransportBin);
            Core.Snackbar.Show(VelnovioMobileResource.TransportBin_EmptyMessage);
            await CoreMethods.PushPageModel<ScanInReportStockShortageViewModel>(ProcessModel, false, true);
        }
    }
}
