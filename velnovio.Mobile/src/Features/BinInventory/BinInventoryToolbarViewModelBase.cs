/*
 * Base for bin inventory view models. It adds a secondary toolbar with a scanned-items entry and a
 * finish-inventory entry, and it holds the finish logic that both the toolbar and derived classes
 * call. FinishInventory first checks scanned quantities against the bin's current quantities, then
 * handles bin items that were not scanned, and only then commits the inventory. A failed step
 * shows a message or stops, and the scanned list is not cleared.
 */
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using velnovio.Mobile.Core;
using velnovio.Mobile.Features.Common.Base;
using velnovio.Mobile.Interfaces.Core.Services;
using velnovio.MobileShared.Core;
using velnovio.MobileShared.Helpers;
using velnovio.MobileShared.Interfaces;
using velnovio.MobileShared.Models.Common;
using velnovio.MobileShared.Resources;
using velnovio.MobileShared.Services.Inventory;
using velnovio.MobileShared.Services.Picklist;
using Xamarin.Forms;

namespace velnovio.Mobile.Features.BinInventory {
    public abstract class BinInventoryToolbarViewModelBase : ToolbarProcessViewModelBase<BinInventoryProcessModel> {
        protected readonly IInventoryService BinInventory;
        protected readonly IActivePicklistService ActivePicklistService;

        protected BinInventoryToolbarViewModelBase(ICoreMobileServicesFactory coreFactory, 
                                                    IInventoryService binInventory, 
                                                    IActivePicklistService activePicklistService) : base(coreFactory) {
            BinInventory = binInventory;
            ActivePicklistService = activePicklistService;
        }

        protected override System.Collections.ObjectModel.ObservableCollection<ToolbarItem> GetToolbarItems() {
            var scannedItemsToolbarItem = new ToolbarItem {
                Text = VelnovioMobileResource.General_ScannedItems,
                Order = ToolbarItemOrder.Secondary,
                Command = new VelnovioTaskCommand(obj => ScannedItemCommand(), obj => true, this)
            };

            var finishInventoryToolbarItem = new ToolbarItem {
                Text = VelnovioMobileResource.Inventory_Toolbar_FinishInventory,
                Order = ToolbarItemOrder.Secondary,
                Command = new VelnovioTaskCommand(async args => {
                    await FinishInventory();
                }, args => true, this)
            };

            return new System.Collections.ObjectModel.ObservableCollection<ToolbarItem> {
                scannedItemsToolbarItem, finishInventoryToolbarItem
            };
        }

        protected async Task FinishInventory() {
            var binInfo = (await ActivePicklistService.GetQuantities(ProcessModel.Bin.Name)).ToList();

            var invalidValidations = ProcessModel.ScannedItems
                .Select(scannedItem => {
                    // A scanned item with no matching inventory key in the bin is treated as
                    // having a current quantity of 0.
                    var currentQuantityInBin = binInfo.FirstOrDefault(x => x.InventoryKey == scannedItem.Key)?.QuantityInBin ?? 0;
                    
                    // Prevent taking off more than what the bin has
                    var quantityTakenOff = currentQuantityInBin - scannedItem.Quantity;
                    // Example: the bin holds 10 and 4 were scanned, so 6 is checked; if 12 were
                    // scanned, -2 is checked. A non-null result marks the item as invalid.
                    return binInfo.ValidateAvailability(scannedItem.Key, quantityTakenOff, ignoreOutBound: true);
                })
                .Where(validationMessage => validationMessage != null).ToList();

            // One invalid item is enough to show the warning and abort before anything is
            // committed.
            if (invalidValidations.Any()) {
                await Core.Alerts.WarningOk(VelnovioMobileResource.BinInventory_Message_InvalidQuantity);
                return;
            }

            // When some current bin items were not scanned, finishing is blocked if the bin has
            // items on an active picklist; otherwise it needs the user's confirmation.
            if (!await BinInventory.AreAllCurrentItemsScanned(ProcessModel.Bin, ProcessModel.ScannedItems,
                ProcessModel.ItemsCurrentlyInBin)) {
                if (await ActivePicklistService.BinHasItemsOnActivePicklist(ProcessModel.Bin.Name)) {
                    await Core.Alerts.WarningOk(VelnovioMobileResource.BinInventory_Message_ItemsOnPicklist);
                    return;
                }

                if (!await Core.Alerts.ContinueCancel(string.Empty, VelnovioMobileResource.BinInventory_Message_NotAllBinItemsScanned, false)) {
                    return;
                }
            }

            // A false result from Finish returns early and leaves the scanned items and the page
            // unchanged.
            if (!await BinInventory.Finish(ProcessModel.Bin, true, ProcessModel.ScannedItems)) {
                return;
            }

            // The list is cleared, the bin label is shown in the snackbar and navigation returns
            // to the root only after a successful finish.
            ProcessModel.ScannedItems.Clear();
            var processedBinName = AlternativeBinLabelHelper.ProcessBinLabel(ProcessModel.Bin.Name);
            Core.Snackbar.Show(string.Format(VelnovioMobileResource.Snackbar_BinInventory_SuccessMessage, processedBinName));
            await Core.Navigation.PopToRoot();
        }

        /// <summary>
        /// Opens the scanned items page with the same process model, so that page lists this run's
        /// items.
        /// </summary>
        private Task ScannedItemCommand() {
            return CoreMethods.PushPageModel<BinInventoryScannedItemsViewModel>(ProcessModel);
        }
    }
}
