/*
 * Drives picking of each picklist item, either straight from its bin or into a selected transport
 * bin. Init loads the transport-bin setting, hooks the picklist's current-item changes and raises
 * a pick event for the first item. OnContinue branches on the current item's state: an already
 * picked item advances after a batch-management check, and an unpicked one may first go to the
 * quantity confirmation page, whose answer returns through ReverseInit. Picking calls the picklist
 * service, stamps the item as picked and moves on. A null service result warns the user and
 * reloads the picklist.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using velnovio.Domain.Common.Standard.Factories;
using velnovio.Domain.Common.Standard.ValueObjects;
using velnovio.Infrastructure.Common.Standard.Dtos.Bins;
using velnovio.Infrastructure.Common.Standard.Enums;
using velnovio.Mobile.Core;
using velnovio.Mobile.Features.Common.Picklist;
using velnovio.Mobile.Interfaces.Core.Services;
using velnovio.MobileShared.Core;
using velnovio.MobileShared.Enums;
using velnovio.MobileShared.Interfaces;
using velnovio.MobileShared.Models.Common;
using velnovio.MobileShared.Resources;
using velnovio.MobileShared.ServiceClient.Interfaces;
using velnovio.MobileShared.Services.Authentication;
using velnovio.MobileShared.Services.BatchManagement;
using velnovio.MobileShared.Services.Messaging;
using velnovio.MobileShared.Services.VelnovioSettings;
using velnovio.MobileShared.Services.Stock;
using Xamarin.Forms;
using PicklistGroupItemsOptionsEnum = velnovio.Infrastructure.Common.Standard.Enums.PicklistGroupItemsOptionsEnum;

namespace velnovio.Mobile.Features.Picklist
{
    public class PicklistScanBarcodeWithItemInfoPicklistViewModel : ScanBarcodeWithItemInfoPicklistBaseViewModel
    {
        /// <summary>
        /// Runs TransportBinFull and is enabled by TransportBinFullCanExecute. OnContinue calls
        /// ChangeCanExecute after each step, so the enabled state follows the picked items.
        /// </summary>
        protected ICommand TransportBinFullCommand => _transportBinFullCommand ??= new VelnovioTaskCommand(
            _ => TransportBinFull(),
            _ => TransportBinFullCanExecute(),
            this);
        private ICommand _transportBinFullCommand;

        /// <summary>
        /// Used only by HandleBMPopUp to ask whether an item needs batch-management data.
        /// </summary>
        private readonly Lazy<IBatchManagementService> _batchManagementService;

        /// <summary>
        /// Read by GetToolbarItems. It stays false until Init has loaded the transport bin setting.
        /// </summary>
        private bool _usesTransportBins;
        /// <summary>
        /// Holds the unsubscribe for the last picklist that got the handler. Because the field is
        /// static, it is shared by all instances, and Init calls it before subscribing again, so an
        /// earlier subscription is removed first.
        /// </summary>
        private static Action _detachPicklistHandlers;

        public PicklistScanBarcodeWithItemInfoPicklistViewModel(ICoreMobileServicesFactory coreFactory,
                                                        Lazy<IVelnovioSettingsService> velnovioSettingsService,
                                                        Lazy<IPicklistServiceClient> picklistServiceClient,
                                                        Lazy<IStockShortageService> stockShortageService,
                                                        Lazy<IAuthenticationService> authenticationService,
                                                        Lazy<ICustomerOrderServiceClient> customerOrderServiceClient,
                                                        Lazy<IMessagingService> messagingService,
                                                        Lazy<IBinService> binService,
                                                        Lazy<IBatchManagementService> batchManagementService,
                                                        Lazy<IAppSettings> appSettings, IBoxesServiceClient boxesServiceClient)
            : base(coreFactory, velnovioSettingsService, picklistServiceClient, stockShortageService,
                   authenticationService, customerOrderServiceClient, messagingService, binService, appSettings, boxesServiceClient,
                   PicklistGroupItemsOptionsEnum.ItemsAndBin)
        {
            IsPickingProgressVisible = true;
            _batchManagementService = batchManagementService;
        }

        /// <summary>
        /// Adds the secondary "transport bin full" entry to the base toolbar only when transport
        /// bins are in use.
        /// </summary>
        protected override ObservableCollection<ToolbarItem> GetToolbarItems()
        {
            var toolbarItems = base.GetToolbarItems();
            if (_usesTransportBins)
            {
                var transportBinFullItem = new ToolbarItem
                {
                    Text = VelnovioMobileResource.Picklist_TransportBinFull,
                    Order = ToolbarItemOrder.Secondary,
                    Command = TransportBinFullCommand
                };

                toolbarItems.Add(transportBinFullItem);
            }

            return toolbarItems;
        }

        /// <summary>
        /// The setting is awaited before base.Init runs, and the handler swap comes after it.
        /// </summary>
        public override async void Init(object initData)
        {
            _usesTransportBins = await VelnovioSettingsService.Value.GetValueAsBool(VelnovioDbSettingsEnum.Picklist_TransportBins);
            
            base.Init(initData);

            _detachPicklistHandlers?.Invoke();
            var picklist = ProcessModel.Picklist;
            ProcessModel.Picklist.CurrentItemChanged += OnCurrentItemChanged;
            // The closure captures the local picklist, so the detach later removes the handler
            // from that same object even if ProcessModel.Picklist has been replaced.
            _detachPicklistHandlers = () => picklist.CurrentItemChanged -= OnCurrentItemChanged;
            // Called once directly so the current item gets its pick event without waiting for a
            // change.
            OnCurrentItemChanged(this, null);
        }

        protected override Task<ValidationResult> OnContinueValidate()
        {
            return IsScannedCodeValid();
        }

        public override async Task OnContinue()
        {
            var picklist = ProcessModel.Picklist;
            var currentPicklistItem = ProcessModel.Picklist.CurrentItem;
            // This holds whether the quantity confirmation setting is on, not whether the user
            // confirmed anything.
            var isQuantityConfirmed = VelnovioSettingsService.Value.GetValueAsBool(VelnovioDbSettingsEnum.Picklist_QuantityConfirmation).Result;

            // An item that is already picked is not picked again. On a transport bin, the
            // batch-management check must pass before advancing, and cancelling keeps the user on
            // this item.
            if (currentPicklistItem.PickedStatus != null)
            {
                var continueProcess = true;

                if (picklist.OnTransportBin)
                {
                    var itemInfo = currentPicklistItem.ItemInfo;

                    var skipBmPopup = await SkipBmPopup(currentPicklistItem);

                    if (!await HandleBMPopUp(itemInfo, skipBmPopup))
                    {
                        continueProcess = false;
                    }
                }

                if (!continueProcess)
                {
                    return;
                }
                
                await GoToNextItemAsync();
            }
            else if (picklist.OnTransportBin)
            {
                // Example: QuantityToPick 3 with the setting on opens the confirm page, and
                // picking continues in ReverseInit. QuantityToPick 1 moves the item into the
                // transport bin directly.
                if (currentPicklistItem.QuantityToPick > 1 & isQuantityConfirmed)
                {
                    await CoreMethods.PushPageModel<PicklistConfirmQuantityViewModel>(ProcessModel);
                }
                else
                {
                    await MoveItemsToTransportBin();
                }
            }
            else
            {
                // The same rule applies to picking straight from the item's own bin.
                if (currentPicklistItem.QuantityToPick > 1 && isQuantityConfirmed)
                {
                    await CoreMethods.PushPageModel<PicklistConfirmQuantityViewModel>(ProcessModel);
                }
                else
                {
                    await PickCurrentItem();
                }
            }
            
            (TransportBinFullCommand as Infrastructure.Common.Standard.Interfaces.Core.IVelnovioCommand)?.ChangeCanExecute();
        }
        
        /// <summary>
        /// A confirmed result picks via the transport bin or the source bin according to
        /// OnTransportBin. An unconfirmed result does nothing, so the item stays current. Any other
        /// returned data goes to the base handling.
        /// </summary>
        public override async void ReverseInit(object returnedData)
        {
            if (returnedData is PicklistQuantityConfirmModel quantityConfirmModel)
            {
                if (quantityConfirmModel.QuantityConfirmed)
                {
                    if (ProcessModel.Picklist.OnTransportBin)
                    {
                        await MoveItemsToTransportBin();
                    }
                    else
                    {
                        await PickCurrentItem();
                    }
                }
            }
            else
            {
                base.ReverseInit(returnedData);
            }
        }
        
        /// <summary>
        /// Reloads the picklist details from the service and rebuilds the process model in place,
        /// keeping the user on the current page.
        /// </summary>
        public override async Task RefreshProcessModelAndReturnToPage()
        {
            // Turns the current page number into the index passed to InitializeModel; for example,
            // page 3 gives 2.
            var currentPageIndex = ProcessModel.Picklist.PageCurrent - 1;

            var picklistDetails = await _picklistServiceClient.Value.GetPicklistDetail(ProcessModel.Picklist.CurrentItem.PicklistId, ProcessModel.Picklist.ExcludeSplitPicklists, PicklistGroupItemsOptionsEnum.ItemsAndBin, ProcessModel.Picklist.BinGroup);
            if (picklistDetails == null)
            {
                // With no details returned, navigation restarts at this page with an empty process
                // model.
                await Core.Navigation.PopToNewRoot<PicklistScanBarcodeWithItemInfoPicklistViewModel>(new PicklistProcessModel());
            }
            else
            {
                // The rebuild keeps the picklist id, one-scan-shipping flag, split exclusion, bin
                // group, page index and selected transport bin.
                ProcessModel.InitializeModel(ProcessModel.Picklist.CurrentItem.PicklistId, ProcessModel.Picklist.IsOneScanShipping, picklistDetails, ProcessModel.Picklist.ExcludeSplitPicklists, ProcessModel.Picklist.BinGroup, currentPageIndex, false, ProcessModel.Picklist.SelectedTransportBin);
                await Core.Navigation.ReturnToPage<PicklistScanBarcodeWithItemInfoPicklistViewModel>(ProcessModel);
            }
        }

        /// <summary>
        /// Marks the current item picked at its own bin. A null service result is taken as a
        /// changed item status: the user is warned and the picklist is reloaded. Otherwise, an open
        /// picklist is moved to in progress before the item is stamped and the next item is opened.
        /// </summary>
        private async Task PickCurrentItem()
        {
            var pickResult =
                await _picklistServiceClient.Value.MarkItemAsPicked(ProcessModel.Picklist.CurrentItem.PicklistId,
                                                                    ProcessModel.Picklist.CurrentItem.Bin.Id.Value,
                                                                    ProcessModel.Picklist.CurrentItem.ItemInfo.Id);
            if (pickResult == null)
            {
                await Core.Alerts.WarningOk(VelnovioMobileResource.PickToBoxScanIn_ItemStatusChanged);

                await RefreshProcessModelAndReturnToPage();
            }
            else
            {
                //picklist is now in progress
                if (ProcessModel.Picklist.PickingStatus == Infrastructure.Common.Standard.Enums.PicklistPickingProgressEnum.Open)
                {
                    ProcessModel.Picklist.PickingStatus = Infrastructure.Common.Standard.Enums.PicklistPickingProgressEnum.Inprogress;
                }
                MarkCurrentItemPicked();
                await GoToNextItemAsync();
            }
        }
        
        /// <summary>
        /// Raises a pick event only for an item not yet picked. The sender and arguments are not
        /// used, which is why Init can pass null.
        /// </summary>
        protected void OnCurrentItemChanged(object sender, EventArgs e)
        {
            if (ProcessModel.Picklist.CurrentItem.PickedStatus == null)
            {
                _messagingService.Value.CreatePickEvent(ProcessModel.Picklist.CurrentItem, ProgramsListOrderEnum.Picklist.ToString());
            }
        }
        
        /// <summary>
        /// Order matters here. The batch-management check runs first, then the transport bin is
        /// resolved by name, the stock is moved, and only after a successful move is the item
        /// marked picked. Each early return leaves the item unpicked and current.
        /// </summary>
        private async Task MoveItemsToTransportBin()
        {
            var itemInfo = ProcessModel.Picklist.CurrentItem.ItemInfo;
            var skipBmPopup = await SkipBmPopup(ProcessModel.Picklist.CurrentItem);
            if (!await HandleBMPopUp(itemInfo, skipBmPopup))
            {
                return;
            }
            
            var transportBin = await _binService.Value.GetBinByName(ProcessModel.Picklist.SelectedTransportBin);
            // An unknown transport bin name, or a bin without an id, stops the process before
            // anything is moved.
            if (transportBin?.Id == null)
            {
                await Core.Alerts.WarningOk(VelnovioMobileResource.General_BinNotExist);
                return;
            }
            var picklistItemToTransportBinPickDto = new PicklistItemToTransportBinPickDto
            {
                PicklistId = ProcessModel.Picklist.Id,
                ItemId = ProcessModel.Picklist.CurrentItem.ItemInfo.Id,
                BinId = ProcessModel.Picklist.CurrentItem.Bin.Id.Value,
                BatchNumber = ProcessModel.Picklist.CurrentItem.ItemInfo.BatchNumber.ValueIfRequiredOrDefault,
                BestBeforeDate = ProcessModel.Picklist.CurrentItem.ItemInfo.BestBeforeDate.ValueIfRequiredOrDefault,
                TransportBinId = transportBin.Id.Value
            };

            try
            {
                await _binService.Value.MovePicklistItemsToTransportBin(picklistItemToTransportBinPickDto);
            }
            catch (Exception ex)
            {
                await Core.Alerts.WarningOk(ex.Message);
                return;
            }

            // Unlike PickCurrentItem, the transport bin id is sent as the bin here, not the item's
            // source bin.
            var pickResult =
                await _picklistServiceClient.Value.MarkItemAsPicked(ProcessModel.Picklist.CurrentItem.PicklistId,
                                                                    transportBin.Id.Value,
                                                                    ProcessModel.Picklist.CurrentItem.ItemInfo.Id);
            if (pickResult == null)
            {
                await Core.Alerts.WarningOk(VelnovioMobileResource.PickToBoxScanIn_ItemStatusChanged);

                await RefreshProcessModelAndReturnToPage();
            }
            else
            {
                MarkCurrentItemPicked();
                await GoToNextItemAsync();
            }
            
        }

        /// <summary>
        /// The picked item shows who picked it, counts as picked for the overview and the transport
        /// bin full entry, and is passed over when looking for the next unpicked item.
        /// </summary>
        private void MarkCurrentItemPicked()
        {
            // Records the logged-in user's name and the device's local time.
            ProcessModel.Picklist.CurrentItem.PickedStatus = new Infrastructure.Common.Standard.Dtos.Core.PicklistItemPickingStatus { UserName = _authenticationService.Value.User.Username, PickedTime = DateTime.Now };
        }

        /// <summary>
        /// Opens the overview with the same process model. Continuing from there leads to scanning
        /// a new transport bin.
        /// </summary>
        public Task TransportBinFull()
        {
            return CoreMethods.PushPageModel<PicklistPicklistOverviewViewModel>(ProcessModel);
        }

        /// <summary>
        /// Enabled only on a transport bin with at least one item picked or deleted. With nothing
        /// picked yet, the entry is disabled.
        /// </summary>
        public bool TransportBinFullCanExecute()
        {
            var onTransportBin = ProcessModel.Picklist.OnTransportBin;
            var anyPicked = ProcessModel.Picklist.Items.Any(i => i.Deleted || i.PickedStatus != null);

            return onTransportBin && anyPicked;
        }
        
        /// <summary>
        /// Returns whether picking may proceed. An item without batch-management data, or a call
        /// with skipReminderPopup set, returns true with no prompt. Otherwise the scanned barcode
        /// is parsed with both UPC settings, and only a GS1 barcode whose batch and best-before
        /// date both equal the item's values passes silently. In every other case the user sees the
        /// required values and their Continue or Cancel answer is returned.
        /// </summary>
        private async Task<bool> HandleBMPopUp(ItemInfoModel itemInfo, bool skipReminderPopup = false)
        {
            var requiresBmData = await _batchManagementService.Value.RequiresBatchManagementData(itemInfo);
            if (requiresBmData)
            {
                if (skipReminderPopup)
                {
                    return true;
                }
                
                var addZeroToUpcSetting = await VelnovioSettingsService.Value.GetValue<bool>(VelnovioDbSettingsEnum.Item_Instore_Add0toUPC);
                var addZeroToSaveupcSetting = await VelnovioSettingsService.Value.GetValue<bool>(VelnovioDbSettingsEnum.ItemSaveUPCTo13Digits);
                
                var scannedBarcodeGs1  = BarcodeFactory.Instance.CreateFromString(ScannedBarcode, addZeroToUpcSetting, addZeroToSaveupcSetting) as BarcodeGs1;
                // An empty batch number becomes null, so an item whose batch value is null matches
                // a barcode that carries no batch.
                var batchNumberNullable = string.IsNullOrEmpty(scannedBarcodeGs1?.BatchNumber) ? null : scannedBarcodeGs1.BatchNumber;
                
                var isBmScan = (scannedBarcodeGs1 != null) &&  
                                         (itemInfo.BatchNumber.Value == batchNumberNullable) && 
                                         (itemInfo.BestBeforeDate.Value == scannedBarcodeGs1.BestBefore);
                
                if (scannedBarcodeGs1 == null || !isBmScan)
                {
                    var msg = VelnovioMobileResource.Picklist_TransportBinBMPopup +
                              (!itemInfo.BestBeforeDate.IsRequired ? "" : "\n" + VelnovioMobileResource.General_BestBeforeDateShort_Colon + " " + ProcessModel.Picklist.CurrentItem.ItemInfo.BestBeforeDate.Value?.ToShortDateString()) +
                              (!itemInfo.BatchNumber.IsRequired ? "" : "\n" + VelnovioMobileResource.General_BatchNumberShort_Colon + " " + ProcessModel.Picklist.CurrentItem.ItemInfo.BatchNumber.Value) +
                              "\n";
                    
                    return await Core.Alerts.ContinueCancel(VelnovioMobileResource.General_Warning, msg);
                }
            }

            return true;
        }

        /// <summary>
        /// True only when the source bin holds entries for this item and those entries share one
        /// best-before date (if required) and one batch number (if required). An empty bin gives
        /// false. Two entries with batches A and B on an item requiring batches also give false, so
        /// the prompt is shown.
        /// </summary>
        private async Task<bool> SkipBmPopup(PicklistItemModel currentItem)
        {
            var binItems = (await _binService.Value.GetBinItems(currentItem.Bin.Name))
                .Where(i => i.InventoryKey.ItemId == currentItem.ItemInfo.Id).ToList();
            
            var skipBmPopup = false;
                
            if (binItems.Any())
            {
                var hasOneBestBeforeDateFormat = currentItem.ItemInfo.BestBeforeDate.IsRequired ? 
                        binItems.GroupBy(i => i.InventoryKey.BestBeforeDate).Count() == 1 : 
                        true;
                var hasOneBatchNumber = !currentItem.ItemInfo.BatchNumber.IsRequired || 
                                        binItems.GroupBy(i => i.InventoryKey.BatchNumber).Count() == 1;

                if ((hasOneBestBeforeDateFormat && hasOneBatchNumber))
                {
                    skipBmPopup = true;
                }
            }

            return skipBmPopup;
        }
    }
}
