/*
 * Shared base for picklist screens where a user scans a barcode for the current item. It holds the
 * scanned text and a GS1 flag, and builds the toolbar actions: remove quantity, report stock
 * shortage, optional box range and define boxes, reverse order, and box physically full. Commands
 * are created on first access and forward to private async methods that call the picklist, stock
 * shortage and boxes services, then move through the picklist via the process model. After init, a
 * return from a child page, a swipe or an item advance, the scan state is cleared with ResetModel,
 * the page is told it was rebound and the picking progress toolbar message is refreshed. Scan
 * validation and item advancing are exposed as protected helpers for derived screens.
 */
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.CommunityToolkit.Extensions;
using Xamarin.Forms;
using velnovio.Mobile.Core;
using velnovio.Mobile.Features.Common.Base;
using velnovio.Mobile.Features.Common.Popups;
using velnovio.Mobile.Features.PickToBox;
using velnovio.Mobile.Helpers;
using velnovio.Mobile.Interfaces.Core.Services;
using velnovio.Mobile.Services.Picklist;
using velnovio.MobileShared.Core;
using velnovio.MobileShared.Interfaces.Core;
using velnovio.MobileShared.Models.Common;
using velnovio.MobileShared.Resources;
using velnovio.MobileShared.ServiceClient.Interfaces;
using velnovio.MobileShared.Services.Authentication;
using velnovio.MobileShared.Services.Messaging;
using velnovio.MobileShared.Services.VelnovioSettings;
using velnovio.MobileShared.Services.Stock;
using System;
using velnovio.Infrastructure.Common.Standard.Enums;
using velnovio.Infrastructure.Common.Standard.Interfaces.Core;
using System.Collections.ObjectModel;
using velnovio.MobileShared.Interfaces;

namespace velnovio.Mobile.Features.Common.Picklist
{
    /// <summary>
    /// The generic argument fixes the process model to PicklistProcessModel, so every member
    /// reaches the picklist through ProcessModel.Picklist.
    /// </summary>
    public abstract class ScanBarcodeWithItemInfoPicklistBaseViewModel : ToolbarProcessViewModelBase<PicklistProcessModel>
    {
        protected readonly Lazy<IVelnovioSettingsService> VelnovioSettingsService;
        protected readonly Lazy<IPicklistServiceClient> _picklistServiceClient;
        protected readonly Lazy<IStockShortageService> _stockShortageService;
        protected readonly Lazy<IAuthenticationService> _authenticationService;
        private readonly Lazy<ICustomerOrderServiceClient> _customerOrderServiceClient;
        protected readonly Lazy<IMessagingService> _messagingService;
        protected readonly Lazy<IBinService> _binService;
        private Lazy<IAppSettings> _appSettings;

        /// <summary>
        /// Decides whether a delete is tied to one orderline (only when None) and is passed on when
        /// the picklist detail is reloaded.
        /// </summary>
        private readonly PicklistGroupItemsOptionsEnum _groupItems;
        private IVelnovioCommand _openChangeBoxRangeDialogCommand;
        private IVelnovioCommand _openDefineBoxesDialogCommand;
        private IVelnovioCommand _changePicklistItemsOrderCommand;
        private IVelnovioCommand _sendBoxPhysicallyFull;
        private ICommand _deleteItemFromPicklistCommand;
        private ICommand _reportStockShortageCommand;
        private ICommand _swipedRightCommand;
        private ICommand _swipedLeftCommand;
        private string _scannedBarcode;
        /// <summary>
        /// Reset to false by ResetModel on every init, return from a child page, swipe and item
        /// advance.
        /// </summary>
        protected bool Gs1Scanned = false;
        /// <summary>
        /// Held directly rather than lazily; SendBoxPhysicallyFull uses it.
        /// </summary>
        private IBoxesServiceClient _boxesServiceClient;

        /// <summary>
        /// With the default None grouping, a delete sends the current item's orderline id.
        /// </summary>
        protected ScanBarcodeWithItemInfoPicklistBaseViewModel(
            ICoreMobileServicesFactory coreFactory,
            Lazy<IVelnovioSettingsService> velnovioSettingsService,
            Lazy<IPicklistServiceClient> picklistServiceClient,
            Lazy<IStockShortageService> stockShortageService,
            Lazy<IAuthenticationService> authenticationService,
            Lazy<ICustomerOrderServiceClient> customerOrderServiceClient,
            Lazy<IMessagingService> messagingService,
            Lazy<IBinService> binService,
            Lazy<IAppSettings> appSettings,
            IBoxesServiceClient boxesServiceClient,
            PicklistGroupItemsOptionsEnum groupItems = PicklistGroupItemsOptionsEnum.None
        ) : base(coreFactory)
        {
            VelnovioSettingsService = velnovioSettingsService;
            _picklistServiceClient = picklistServiceClient;
            _groupItems = groupItems;
            _stockShortageService = stockShortageService;
            _authenticationService = authenticationService;
            _customerOrderServiceClient = customerOrderServiceClient;
            _messagingService = messagingService;
            _binService = binService;
            _appSettings = appSettings;
            _boxesServiceClient = boxesServiceClient;
        }
        
        /// <summary>
        /// Clears the barcode and GS1 flag after the base init, so the screen opens without a
        /// previous scan.
        /// </summary>
        public override async void Init(object initData)
        {
            base.Init(initData);
            ResetModel();
        }

        /// <summary>
        /// Runs when a pushed page returns, such as the box range or define boxes modal, and clears
        /// the scan state the same way as Init.
        /// </summary>
        public override void ReverseInit(object returnedData)
        {
            base.ReverseInit(returnedData);
            ResetModel();
        }
        
        protected override void ViewIsAppearing(object sender, EventArgs e)
        {
            base.ViewIsAppearing(sender, e);
            PickingProgressMessageHelper.HandleToolbarMessage(this, IsPickingProgressVisible);
            // The box physically full action is not part of GetToolbarItems; it is added on
            // appearance, and only when the picklist enables it and a current box exists.
            if (ProcessModel.Picklist.IsBoxPhysicallyFullEnabled && ProcessModel.Picklist.CurrentBox != null)
            {
                var boxPhysicallyFull = new ToolbarItem
                {
                    Text = VelnovioMobileResource.PickToBox_BoxPhysicallyFull,
                    Order = ToolbarItemOrder.Secondary,
                    Command = SendBoxPhysicallyFullCommand
                };
                AddAdditionalToolbarItem(boxPhysicallyFull);
            }
        }

        /// <summary>
        /// Read by GetToolbarItems to decide whether the box range and define boxes entries are
        /// added.
        /// </summary>
        public bool IsChangeBoxRangeAndDefineBoxesEnabled { get; set; }
        /// <summary>
        /// Passed to the progress helper each time the toolbar message is refreshed.
        /// </summary>
        public bool IsPickingProgressVisible { get; set; }

        /// <summary>
        /// Resulting order is remove, report shortage, then box range before define boxes when
        /// enabled, and reverse order last.
        /// </summary>
        protected override ObservableCollection<ToolbarItem> GetToolbarItems()
        {
            var toolbarItems = new ObservableCollection<ToolbarItem>();

            var removeFromPicklist = new ToolbarItem
            {
                Text = VelnovioMobileResource.ScannedItems_RemoveItem_Title,
                Order = ToolbarItemOrder.Secondary,
                Command = DeleteItemFromPicklistCommand
            };
            toolbarItems.Add(removeFromPicklist);

            var reportStockShortage = new ToolbarItem
            {
                Text = VelnovioMobileResource.PickToBox_ReportStockShoratge,
                Order = ToolbarItemOrder.Secondary,
                Command = ReportStockShortageCommand
            };
            toolbarItems.Add(reportStockShortage);

            if (IsChangeBoxRangeAndDefineBoxesEnabled)
            {
                var defineBoxes = new ToolbarItem
                {
                    Text = VelnovioMobileResource.BoxesDefine_Title,
                    Order = ToolbarItemOrder.Secondary,
                    Command = OpenDefineBoxesDialogCommand
                };

                var boxRange = new ToolbarItem
                {
                    Text = VelnovioMobileResource.BoxRange_Title,
                    Order = ToolbarItemOrder.Secondary,
                    Command = OpenChangeBoxRangeDialogCommand
                };

                toolbarItems.Add(boxRange);
                toolbarItems.Add(defineBoxes);
            }

            var reverseItemsOrder = new ToolbarItem
            {
                Text = VelnovioMobileResource.Picklist_ReverseItemOrder,
                Order = ToolbarItemOrder.Secondary,
                Command = ChangePicklistItemsOrderCommand
            };
            toolbarItems.Add(reverseItemsOrder);

            return toolbarItems;
        }
        
        /// <summary>
        /// Always executable; the command argument is ignored.
        /// </summary>
        public IVelnovioCommand SendBoxPhysicallyFullCommand => _sendBoxPhysicallyFull ??= new VelnovioVoidCommand(async (arg) => await SendBoxPhysicallyFull(), (arg) => true, this);

        /// <summary>
        /// Builds the request from the current box, the current item's bin, the location code from
        /// app settings and the signed-in user; the result only picks the snackbar text and no
        /// navigation follows.
        /// </summary>
        private async Task SendBoxPhysicallyFull()
        {
            var boxPhysicallyFullDto = new Infrastructure.Common.Standard.Dtos.Box.BoxPhysicallyFullDto
            {
                BoxKey = ProcessModel.Picklist.CurrentBox.BoxKey,
                BoxNr = ProcessModel.Picklist.CurrentBox.BoxNumber,
                LocationId = _appSettings.Value.LocationCode,
                BinName = ProcessModel.Picklist.CurrentItem.Bin.Name,
                BinSortNum = ProcessModel.Picklist.CurrentItem.Bin.SortNumber,
                Username = _authenticationService.Value.User.Username
            };

            var success = await _boxesServiceClient.SetBoxPhysicallyFull(boxPhysicallyFullDto);

            if (!success)
            {
                Core.Snackbar.Show(VelnovioMobileResource.PickToBox_Snackbar_Error);
                return;
            }
            
            Core.Snackbar.Show(VelnovioMobileResource.PickToBox_Snackbar_Success);
        }

        /// <summary>
        /// Both modals receive the whole ProcessModel, so they work on the same picklist object
        /// this screen shows.
        /// </summary>
        public IVelnovioCommand OpenChangeBoxRangeDialogCommand => _openChangeBoxRangeDialogCommand ??= new VelnovioTaskCommand((arg) => OpenBoxRangeModal(), (arg) => true, this);

        public IVelnovioCommand OpenDefineBoxesDialogCommand => _openDefineBoxesDialogCommand ??= new VelnovioTaskCommand((arg) => OpenDefineBoxesModal(), (arg) => true, this);
        
        public IVelnovioCommand ChangePicklistItemsOrderCommand => _changePicklistItemsOrderCommand ??= new VelnovioVoidCommand((arg) => ChangePicklistItemsOrder(), (arg) => true, this);
        
        private async Task OpenBoxRangeModal()
        {
            await CoreMethods.PushPageModel<ChangeBoxRangeModalViewModel>(ProcessModel, true, true);
        }

        private async Task OpenDefineBoxesModal()
        {
            await CoreMethods.PushPageModel<DefineBoxesModalViewModel>(ProcessModel, true, true);
        }

        /// <summary>
        /// Reverses the items and then selects whatever is now first: items A, B, C become C, B, A
        /// and C becomes current. The snackbar text is chosen from the reversed flag after the
        /// reversal.
        /// </summary>
        private void ChangePicklistItemsOrder()
        {
            ProcessModel.Picklist.ReversePicklistItemsOrder();
            ProcessModel.Picklist.SwitchItemOnPicklist(ProcessModel.Picklist.Items[0]);
            PickingProgressMessageHelper.HandleToolbarMessage(this, IsPickingProgressVisible);
            Core.Navigation.NotifySamePageRebound();
            string message = ProcessModel.Picklist.PicklistItemsOrderReversed ? VelnovioMobileResource.Picklist_ReverseItemOrderMessage_ReversedOrder : VelnovioMobileResource.Picklist_ReverseItemOrderMessage_NormalOrder;
            Core.Snackbar.Show(message);
        }
        
        /// <summary>
        /// Continue is enabled only while a non-empty barcode is held.
        /// </summary>
        public override bool CanContinue(object param)
        {
            return !string.IsNullOrEmpty(ScannedBarcode);
        }
        
        public string ScannedBarcode
        {
            get => _scannedBarcode;
            set
            {
                _scannedBarcode = value;
                RaisePropertyChanged("ScannedBarcode");
                // Re-evaluates CanContinue on every assignment, so the null set by ResetModel
                // disables continue.
                ChangeContinueCanExecute();
            }
        }

        /// <summary>
        /// Delete is guarded by CanDelete; report shortage is built without a can-execute check.
        /// </summary>
        protected ICommand DeleteItemFromPicklistCommand => _deleteItemFromPicklistCommand ??= new VelnovioTaskCommand(arg => DeleteItemFromPicklist(), arg => CanDelete(), this);

        protected ICommand ReportStockShortageCommand => _reportStockShortageCommand ??= new VelnovioTaskCommand(arg => ReportStockShortage(), this);
        
        /// <summary>
        /// A right swipe moves backward and a left swipe moves forward through the picklist.
        /// </summary>
        public ICommand SwipedRightCommand =>  _swipedRightCommand ??= new VelnovioTaskCommand(arg => SwitchItemAsync(DirectionEnum.Backward), this);

        public ICommand SwipedLeftCommand => _swipedLeftCommand ??= new VelnovioTaskCommand(args => SwitchItemAsync(DirectionEnum.Forward), this);

        protected async Task SwitchItemAsync(DirectionEnum direction)
        {
            // PageCurrent counts from 1: with PageCount 5, backward on page 1 or forward on page 5
            // returns at once, before any delay or reset.
            if (direction == DirectionEnum.Backward && ProcessModel.Picklist.PageCurrent <= 1
                || direction == DirectionEnum.Forward && ProcessModel.Picklist.PageCurrent == ProcessModel.Picklist.PageCount)
            {
                return;
            }

            // The switch, reset and rebound all happen after this 500 ms wait.
            await Task.Delay(500);
            
            ProcessModel.Picklist.SwitchItemOnPicklist(direction);
            
            ResetModel();
            Core.Navigation.NotifySamePageRebound();
            PickingProgressMessageHelper.HandleToolbarMessage(this, IsPickingProgressVisible);
        }
        
        /// <summary>
        /// The current user's RMPIC permission is checked on each evaluation.
        /// </summary>
        private bool CanDelete() => _authenticationService.Value.User.HasPermission("RMPIC");
        
        /// <summary>
        /// The popup is prefilled with the quantity to pick and returns null when closed without a
        /// number. With 5 to pick, entering 5 removes the item and advances; entering 2 reloads the
        /// picklist detail and refreshes the page, or advances if the service returns no picklist.
        /// The success snackbar appears only for that partial case, and a failed call shows the
        /// generic API error.
        /// </summary>
        public async Task DeleteItemFromPicklist()
        {
            var quantityToPick = ProcessModel.Picklist.CurrentItem.QuantityToPick;
            var quantity = (int?)await Application.Current.MainPage.Navigation.ShowPopupAsync(new NumberInputPopup(quantityToPick));
            
            if (!quantity.HasValue)
            {
                return;
            }

            var binId = ProcessModel.Picklist.CurrentItem.Bin?.Id;
            if (!binId.HasValue)
            {
                await Core.Alerts.WarningOk(VelnovioMobileResource.General_ApiError);
                return;
            }
            
            // With any grouping other than None, null is sent in place of the orderline id.
            var success = await _picklistServiceClient.Value.DeleteItemFromPicklist(ProcessModel.Picklist.CurrentItem.PicklistId, binId.Value, ProcessModel.Picklist.CurrentItem.ItemInfo.Id, quantity.Value, 
                _groupItems == PicklistGroupItemsOptionsEnum.None ? (int?)ProcessModel.Picklist.CurrentItem.OrderlineId : null);

            if (success && quantity.Value == quantityToPick)
            {
                await GoToNextItemAsync(true);
            }
            else if (success)
            {
                var servicePicklist = await _picklistServiceClient.Value.GetPicklistDetail(ProcessModel.Picklist.Id, ProcessModel.Picklist.ExcludeSplitPicklists, _groupItems, ProcessModel.Picklist.BinGroup);
                
                if (servicePicklist != null)
                {
                    await RefreshProcessModelAndReturnToPage();
                }
                else
                {
                    await GoToNextItemAsync(true);
                }
                
                Core.Snackbar.Show(VelnovioMobileResource.Picklist_RemoveQuantitySuccess);
            }
            else
            {
                await Core.Alerts.WarningOk(VelnovioMobileResource.General_ApiError);
            }
        }
        
        public async Task ReportStockShortage()
        {
            // As in delete, without a bin id the generic API error is shown instead.
            var binId = ProcessModel.Picklist.CurrentItem.Bin?.Id;
            if (!binId.HasValue)
            {
                await Core.Alerts.WarningOk(VelnovioMobileResource.General_ApiError);
                return;
            }
            var stockShortageModel = new StockShortageModel { ItemId = ProcessModel.Picklist.CurrentItem.ItemInfo.Id, BinId = binId.Value, PicklistId = ProcessModel.Picklist.Id };
            var response = await _stockShortageService.Value.CreateStockShortage(stockShortageModel);

            // GetType() compares the exact runtime type, so a class derived from the pick-to-box
            // view model does not match. When it matches and the user has BNPCK, a screen for
            // picking from another bin opens with the bin data and quantities copied over, and the
            // shortage response is not shown.
            if (_authenticationService.Value.User.HasPermission("BNPCK") && GetType() == typeof(PickToBoxScanBarcodeWithItemInfoPicklistViewModel))
            {
                var bin = new Infrastructure.Common.Standard.Dtos.Bins.BinDto
                {
                    Id = ProcessModel.Picklist.CurrentItem.Bin.Id,
                    Name = ProcessModel.Picklist.CurrentItem.Bin.Name,
                    Quantity = ProcessModel.Picklist.CurrentItem.Bin.Quantity,
                    SortNumber = ProcessModel.Picklist.CurrentItem.Bin.SortNumber,
                    LocationCode = ProcessModel.Picklist.CurrentItem.Bin.LocationCode,
                };

                var pickFromAnotherBinProcessModel = new PickFromAnotherBinProcessModel
                {
                    Quantity = ProcessModel.Picklist.CurrentItem.QuantityToPick,
                    ItemInfo = ProcessModel.Picklist.CurrentItem.ItemInfo,
                    Bin = bin,
                    PickedQuantity = ProcessModel.Picklist.CurrentItem.QuantityPicked,
                    Picklist = ProcessModel
                };
                
                await CoreMethods.PushPageModel<ScanPicklistStockShortageViewModel>(pickFromAnotherBinProcessModel, modal: false, animate: true);
            }
            else
            {
                // A non-null response shows the success text, null shows the already-exists text.
                Core.Snackbar.Show(response != null ? VelnovioMobileResource.StockShortage_Success : VelnovioMobileResource.StockShortage_Exists);
            }
        }
        
        /// <summary>
        /// Validates the held barcode against the picklist through ValidationHelper, which also
        /// gets the settings and customer order services.
        /// </summary>
        protected async Task<ValidationResult> IsScannedCodeValid() =>
            await ValidationHelper.IsScannedCodeValid(ScannedBarcode, VelnovioSettingsService, ProcessModel.Picklist, _customerOrderServiceClient, true, true);

        /// <summary>
        /// Assigning through the property raises change notification and disables continue.
        /// </summary>
        private void ResetModel()
        {
            ScannedBarcode = null;
            Gs1Scanned = false;
        }

        /// <summary>
        /// Shared by the delete flow and derived screens; removeCurrentItem is passed straight to
        /// PicklistNavigation.
        /// </summary>
        protected async Task GoToNextItemAsync(bool removeCurrentItem = false)
        {
            // The last item is found by the position of the current entry in the list.
            var lastItem = ProcessModel.Picklist.Items.ToList().IndexOf(ProcessModel.Picklist.CurrentItem) == ProcessModel.Picklist.Items.Count - 1;
            var picklistNavigation = new PicklistNavigation(Core, ProcessModel.Picklist);
            await picklistNavigation.GoToNextItem(removeCurrentItem, true, lastItem);
            ResetModel();
            Core.Navigation.NotifySamePageRebound();
            PickingProgressMessageHelper.HandleToolbarMessage(this, IsPickingProgressVisible);
        }
    }
}
