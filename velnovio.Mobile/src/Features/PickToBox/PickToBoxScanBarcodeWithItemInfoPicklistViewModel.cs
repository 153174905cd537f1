/*
 * Runs the pick-to-box scan step for the current picklist item. A scanned value is either an input
 * action code, which opens the box-range or define-boxes modal, or an item code, which is routed
 * to a continuous-scanning, serial-number, quantity or put-to-box page. Init hooks the picklist's
 * CurrentItemChanged and NextItemScanned events, so a scan raised by the picklist runs the same
 * continue flow. OnContinue relies on _scannedAction, which OnContinueValidate sets. On the normal
 * path it checks the order line status on the server, may split the order line, marks the item
 * picked, puts it into a box and moves on.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using velnovio.Infrastructure.Common.Standard.Enums.Invoice;
using velnovio.Infrastructure.Common.Standard.ValueObjects;
using velnovio.Mobile.Features.Common.Picklist;
using velnovio.MobileShared.Core;
using velnovio.MobileShared.Enums;
using velnovio.MobileShared.Models.Common;
using velnovio.MobileShared.Resources;
using velnovio.MobileShared.ServiceClient.Interfaces;
using velnovio.MobileShared.Services.Authentication;
using velnovio.MobileShared.Services.Item;
using velnovio.MobileShared.Services.Messaging;
using velnovio.MobileShared.Services.Picklist;
using velnovio.MobileShared.Services.VelnovioSettings;
using velnovio.MobileShared.Services.Stock;
using velnovio.Mobile.Interfaces.Core.Services;
using velnovio.MobileShared.Interfaces;
using velnovio.Infrastructure.Common.Standard.Enums;
using Unity;
using Unity.Injection;
using Microsoft.AppCenter.Crashes;
using Xamarin.Forms;
using velnovio.MobileShared.Helpers;
using Microsoft.AppCenter.Analytics;

namespace velnovio.Mobile.Features.PickToBox
{
	public class PickToBoxScanBarcodeWithItemInfoPicklistViewModel : ScanBarcodeWithItemInfoPicklistBaseViewModel
	{
		private readonly Lazy<IPicklistService> _picklistService;
		private readonly Lazy<IItemService> _itemService;
		private readonly Lazy<IVelnovioSettingsService> _velnovioSettingsService;
		private readonly Lazy<ICustomerOrderServiceClient> _customerOrderServiceClient;
		/// <summary>
		/// Set by OnContinueValidate and read by OnContinue. Null means the scanned value is not an
		/// action code and should be handled as an item.
		/// </summary>
		private InputActionEnum? _scannedAction;
		/// <summary>
		/// Static, so it is shared by every instance. It holds a closure that unsubscribes the
		/// handlers from the picklist captured at the latest Init.
		/// </summary>
		private static Action _detachPicklistHandlers;
		public PickToBoxScanBarcodeWithItemInfoPicklistViewModel(ICoreMobileServicesFactory coreFactory,Lazy<IVelnovioSettingsService> velnovioSettingsService, Lazy<IPicklistService> picklistService, Lazy<IPicklistServiceClient> picklistServiceClient, Lazy<IItemService> itemService,
			Lazy<IStockShortageService> stockShortageService,  Lazy<IAuthenticationService> authenticationService, Lazy<ICustomerOrderServiceClient> customerOrderServiceClient, Lazy<IMessagingService> messagingService, Lazy<IBinService> binService, Lazy<IAppSettings> appSettings, IBoxesServiceClient boxesServiceClient)
			: base(coreFactory, velnovioSettingsService, picklistServiceClient, stockShortageService, authenticationService, customerOrderServiceClient, messagingService, binService, appSettings, boxesServiceClient, default(PicklistGroupItemsOptionsEnum))
		{
			IsPickingProgressVisible = true;
			IsChangeBoxRangeAndDefineBoxesEnabled = true;
			_picklistService = picklistService;
			_itemService = itemService;
			_velnovioSettingsService = velnovioSettingsService;
			_customerOrderServiceClient = customerOrderServiceClient;
		}

		public override void Init(object initData)
		{
			base.Init(initData);
			// Removes the handlers added by the previous Init, even one on another instance.
			// Without this, each Init would add another subscription, and one NextItemScanned
			// would run ContinueCommand several times.
			_detachPicklistHandlers?.Invoke();
			// Captured locally so the detach closure unsubscribes from this same picklist object,
			// even if ProcessModel.Picklist is later replaced.
			var picklist = ProcessModel.Picklist;
			ProcessModel.Picklist.CurrentItemChanged += OnCurrentItemChanged;
			// Invoked once by hand so the item already current gets a pick event, not only the
			// next item that becomes current.
			OnCurrentItemChanged(this, null);

			this.ProcessModel.Picklist.NextItemScanned += OnNextItemScanned;
			_detachPicklistHandlers = () =>
			{
				picklist.CurrentItemChanged -= OnCurrentItemChanged;
				picklist.NextItemScanned -= OnNextItemScanned;
			};
		}

		 private void OnNextItemScanned(object sender, string next)
		 {
			 // Treats the value passed by the picklist as if it had been scanned here, then runs
			 // the normal continue flow on it.
			 this.ScannedBarcode = next;
			 ContinueCommand.Execute(null);
		 }

		protected override async Task<ValidationResult> OnContinueValidate()
		{
			_scannedAction = InputActionHelper.FindAction(ScannedBarcode);
			if (_scannedAction == null)
			{
				// Only non-action codes are validated as items. For action codes the method
				// returns null.
				return await IsScannedCodeValid();
			}
			return null;
		}

		/// <summary>
		/// An async void method, so callers return at once while the warning shows; this page is
		/// then removed from navigation.
		/// </summary>
		private async void GoToPicklistList()
		{
			await Core.Alerts.WarningOk("Error reported!", true);
			CoreMethods.RemoveFromNavigation<PickToBoxScanBarcodeWithItemInfoPicklistViewModel>(true);
		}

		public override async Task OnContinue()
		{
			// Each guard reports to analytics and leaves the page. The code below dereferences
			// ItemInfo.Tags and Bin.Id.Value, which these checks make non-null.
			if(ProcessModel == null)
			{
				AnalyticsService.SendError("PickToBoxScanBarcodeWithItemInfoPicklistViewModel - Null ProcessModel");
				GoToPicklistList();
				return;
			}
			if(ProcessModel.Picklist == null)
			{
				AnalyticsService.SendError("PickToBoxScanBarcodeWithItemInfoPicklistViewModel - Null ProcessModel.Picklist");
				GoToPicklistList();
				return;
			}
			if(ProcessModel.Picklist.CurrentItem == null)
			{
				AnalyticsService.SendError("PickToBoxScanBarcodeWithItemInfoPicklistViewModel - Null ProcessModel.Picklist.CurrentItem");
				GoToPicklistList();
				return;
			}
			if(ProcessModel.Picklist.CurrentItem.ItemInfo == null || ProcessModel.Picklist.CurrentItem.ItemInfo.Tags == null)
			{
				AnalyticsService.SendError("PickToBoxScanBarcodeWithItemInfoPicklistViewModel - Null ProcessModel.Picklist.CurrentItem.ItemInfo or ItemInfo.Tags");
				GoToPicklistList();
				return;
			}
			if (ProcessModel.Picklist.CurrentItem.Bin == null || ProcessModel.Picklist.CurrentItem.Bin.Id == null)
			{
				AnalyticsService.SendError("PickToBoxScanBarcodeWithItemInfoPicklistViewModel - Null ProcessModel.Picklist.CurrentItem.Bin or Bin.Id");
				GoToPicklistList();
				return;
			}
			// Action codes never reach picking. BoxRange and Boxes open their modals, and any
			// other action just returns.
			if (_scannedAction != null)
			{
				if (_scannedAction == InputActionEnum.BoxRange)
				{
					ScannedBarcode = null;
					await OpenBoxRangeModal();
				}
				else if (_scannedAction == InputActionEnum.Boxes)
				{
					ScannedBarcode = null;
					await OpenDefineBoxesModal();
				}
				return;
			}
			var status = await _customerOrderServiceClient.Value.GetOrderlineStatus(ProcessModel.Picklist.CurrentItem.OrderlineId);
			// Picking goes on only for the HAL or FUS states. Any other status warns the user and
			// moves forward to the next item.
			if (status != OrderLineStatesEnum.HAL && status != OrderLineStatesEnum.FUS)
			{
				await Core.Alerts.WarningOk(VelnovioMobileResource.PickToBoxScanIn_ItemStatusChanged);
				await SwitchItemAsync(DirectionEnum.Forward);
				return;
			}
			// Bin stock is refreshed before any routing decision is made.
			await _itemService.Value.UpdateCurrentItemBinStockInformation(ProcessModel.Picklist);
			var hasContinousScanningAndBatchNumberUnique = await HasContinousScanningAndBatchNumberUnique();
			if (hasContinousScanningAndBatchNumberUnique)
			{
				await CoreMethods.PushPageModel<PickToBoxSerialNumberContinuousWithItemInfoViewModel>(ProcessModel);
				return;
			}

			// An "SN" tag, or batch management being required, sends the item to the serial-number
			// page.
			var isSerialNumberRequired = ProcessModel.Picklist.CurrentItem.ItemInfo.Tags.Contains("SN");
			if(!isSerialNumberRequired)
			{
				isSerialNumberRequired =await _picklistService.Value.ShouldDisplayBatchManagement(ProcessModel.Picklist, Gs1Scanned);
			}

			if (isSerialNumberRequired)
			{
                ScannedBarcode = null;
                await CoreMethods.PushPageModel<PickToBoxSerialNumberWithItemInfoViewModel>(ProcessModel);
				return;
			}
			
			var pickingQuantity = ProcessModel.Picklist.CurrentItem.QuantityToPick;
			bool forceClusterPicking = false;
			// Example: with QuantityToPick 5 and a threshold of 3, the quantity page opens. With a
			// threshold of 0 (off) or 10, one unit is split off and picked alone. A quantity of 1
			// skips this block.
			if (pickingQuantity > 1)
			{
				var smartPickingThreshold = await VelnovioSettingsService.Value.GetValue<int>(VelnovioDbSettingsEnum.SmartPickingThreshold);
				if (smartPickingThreshold != 0 && pickingQuantity > smartPickingThreshold)
				{
					ScannedBarcode = null;
					await CoreMethods.PushPageModel<PickToBoxQuantityWithItemInfoViewModel>(ProcessModel);
					return;
				}
				else
				{
					pickingQuantity = 1;
					await _picklistService.Value.SplitOrderLine(ProcessModel.Picklist, pickingQuantity, true);
					forceClusterPicking = true;
				}
			}
			// forceClusterPicking prevents a second split when one was just made above. Otherwise
			// an order line that appears on more than one item is split by pickingQuantity.
			if (!forceClusterPicking && ProcessModel.Picklist.Items.Count(x => x.OrderlineId == ProcessModel.Picklist.CurrentItem.OrderlineId) > 1)
			{
				await _picklistService.Value.SplitOrderLine(ProcessModel.Picklist, pickingQuantity, true);
			}

			// Built from the current item before it is marked deleted below. The barcode is the
			// first code of type Barcode, or null if there is none.
			var putModel = new PutIntoBoxModel(
				ProcessModel.Picklist.CurrentItem.PicklistId,
				ProcessModel.Picklist.CurrentItem.OrderlineId,
				pickingQuantity,
				ProcessModel.Picklist.CurrentItem.Bin.Id.Value,
				ProcessModel.Picklist.CurrentItem.FromBox,
				ProcessModel.Picklist.CurrentItem.ToBox,
				ProcessModel.Picklist.CurrentItem.ItemInfo?.Barcodes?.FirstOrDefault(x => x.Type == ItemCodeTypeEnum.Barcode)?.Value,
				ProcessModel.Picklist.CurrentItem.InventoryKey.BatchNumber,
				ProcessModel.Picklist.CurrentItem.InventoryKey.BestBeforeDate);

			var picklistItemModel = await _picklistServiceClient.Value.MarkItemAsPicked(
				ProcessModel.Picklist.CurrentItem.PicklistId, ProcessModel.Picklist.CurrentItem.Bin.Id.Value, ProcessModel.Picklist.CurrentItem.ItemInfo.Id);
			// A null result means the server did not mark the item. The user is warned, and the
			// picklist is reloaded from the server.
			if (picklistItemModel == null)
			{
				await Core.Alerts.WarningOk(VelnovioMobileResource.PickToBoxScanIn_ItemStatusChanged);
				await RefreshProcessModelAndReturnToPage();
				return;
			}

            // The first successful pick moves the local picking status from Open to Inprogress.
            if (ProcessModel.Picklist.PickingStatus == PicklistPickingProgressEnum.Open)
            {
                ProcessModel.Picklist.PickingStatus = PicklistPickingProgressEnum.Inprogress;
            }

            var boxModel = await _picklistService.Value.PutIntoBox(putModel);
			// If PutIntoBox returns null, the page stays as it is, and the scanned barcode is not
			// cleared.
			if (boxModel != null)
			{
				_picklistService.Value.MarkCurrentItemAsDeleted(ProcessModel.Picklist, boxModel, pickingQuantity);
                ScannedBarcode = null;
                await CoreMethods.PushPageModel<PickToBoxPutToBoxWithItemInfoViewModel>(ProcessModel);
			}
		}

		public override async Task RefreshProcessModelAndReturnToPage()
		{
			// Converted to a zero-based index by subtracting one, so PageCurrent 3 becomes 2. This
			// keeps the user on the same page after the reload.
			var currentPageIndex = ProcessModel.Picklist.PageCurrent - 1;
			var items = await _picklistServiceClient.Value.GetPicklistDetail(ProcessModel.Picklist.CurrentItem.PicklistId, ProcessModel.Picklist.ExcludeSplitPicklists, default(PicklistGroupItemsOptionsEnum), ProcessModel.Picklist.BinGroup);
			if (items == null)
			{
				// With no detail returned, navigation restarts at the picklist scan page with an
				// empty process model.
				await Core.Navigation.PopToNewRoot<PickToBoxScanPicklistViewModel>(new PicklistProcessModel(), true);
			}
			else
			{
				// Rebuilds the model from the fetched items, reusing the current picklist's flags
				// and bin group, then returns to this page.
				ProcessModel.InitializeModel(ProcessModel.Picklist.CurrentItem.PicklistId, ProcessModel.Picklist.IsOneScanShipping, items,
						ProcessModel.Picklist.ExcludeSplitPicklists, ProcessModel.Picklist.BinGroup, currentPageIndex, ProcessModel.Picklist.IsBoxPhysicallyFullEnabled, "");
				await Core.Navigation.ReturnToPage<PickToBoxScanBarcodeWithItemInfoPicklistViewModel>(ProcessModel, true);
			}
		}

		private async Task<bool> HasContinousScanningAndBatchNumberUnique()
		{
			var continuousscanning = await _velnovioSettingsService.Value.GetValueAsBool(VelnovioDbSettingsEnum.OrderScanContinuousScanning);
			var batchUnique = ProcessModel.Picklist.CurrentItem.ItemInfo.Tags.Contains("Batch Number Unique");

			// True only when the continuous-scanning setting is on and the item carries the "Batch
			// Number Unique" tag.
			return continuousscanning && batchUnique;
		}

		private async Task OpenBoxRangeModal()
		{
			await CoreMethods.PushPageModel<ChangeBoxRangeModalViewModel>(ProcessModel, true);
		}

		private async Task OpenDefineBoxesModal()
		{
			await CoreMethods.PushPageModel<DefineBoxesModalViewModel>(ProcessModel, true);
		}

		private void OnCurrentItemChanged(object sender, EventArgs e)
		{
			// Sends a pick event for the new current item, tagged with the PickToBox program name.
			_messagingService.Value.CreatePickEvent(ProcessModel.Picklist.CurrentItem, ProgramsListOrderEnum.PickToBox.ToString());
		}

	}
}
