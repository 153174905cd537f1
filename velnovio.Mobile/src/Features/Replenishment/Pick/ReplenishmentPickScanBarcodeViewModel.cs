/*
 * Drives the replenishment pick step where the user scans an item barcode and enters a quantity
 * for the current line, then posts the pick to the transport bin. Init and each move between items
 * reset the inputs and look up the item's stock on its source bin. OnContinue checks that stock,
 * opens the batch-management page while batch or best-before values are missing, and asks for
 * confirmation before an over-pick. It then calls UpdateProcessModel, which posts the pick or
 * stock shortage and either rebinds this page for the next line or opens the overview. The
 * _shouldCallTransportBinFull flag decides whether ViewIsDisappearing reports the transport bin
 * full and reloads the document.
 */
using velnovio.Infrastructure.Common.Standard.Core;
using velnovio.Infrastructure.Common.Standard.Dtos.Bins;
using velnovio.Infrastructure.Common.Standard.Dtos.Replenishments;
using velnovio.Infrastructure.Common.Standard.Dtos.Replenishments.Search;
using velnovio.Infrastructure.Common.Standard.Dtos.Replenishments.Update;
using velnovio.Infrastructure.Common.Standard.Enums;
using velnovio.Infrastructure.Common.Standard.Enums.Replenishment;
using velnovio.Infrastructure.Common.Standard.Interfaces.Core;
using velnovio.Mobile.Core;
using velnovio.Mobile.Features.Common.Base;
using velnovio.Mobile.Features.Replenishment.ProcessModel;
using velnovio.Mobile.Features.Replenishment.Pick;
using velnovio.Mobile.Features.Replenishment.Shared;
using velnovio.Mobile.Helpers;
using velnovio.Mobile.Interfaces.Core.Services;
using velnovio.MobileShared.Core;
using velnovio.MobileShared.Helpers;
using velnovio.MobileShared.Interfaces;
using velnovio.MobileShared.Models.Common;
using velnovio.MobileShared.Models.Replenishment;
using velnovio.MobileShared.Resources;
using velnovio.MobileShared.Services.Authentication;
using velnovio.MobileShared.Services.VelnovioSettings;
using velnovio.MobileShared.Services.Replenishment;
using velnovio.MobileShared.Services.Stock;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;


namespace velnovio.Mobile.Features.Replenishment.Pick;

public class ReplenishmentPickScanBarcodeViewModel : ToolbarProcessViewModelBase<ReplenishmentPickProcessModel>
{
    private IAppSettings _appSettings;
    private IReplenishmentService _replenishmentService;
    private Lazy<IVelnovioSettingsService> _velnovioSettingsService;
    /// <summary>
    /// Resolved only when a stock shortage is reported, through Value in ReportStockShortage.
    /// </summary>
    protected readonly Lazy<IStockShortageService> _stockShortageService;

    private ICommand _nextItemCommand;
    private ICommand _previousItemCommand;
    private IVelnovioCommand _changeReplenishmentItemsOrderCommand;
    private IVelnovioCommand _transportBinFullCommand;

    private int _quantity;
    private string _scannedBarcode;
    /// <summary>
    /// Set true by SetInitialValues and ReverseInit, and cleared only before the batch-management
    /// page is pushed, so leaving for batch entry does not trigger the transport-bin-full handling
    /// in ViewIsDisappearing.
    /// </summary>
    private bool _shouldCallTransportBinFull;
    /// <summary>
    /// True when the source bin holds more than one stock record for the current item; setting it
    /// false also forces Quantity to 1.
    /// </summary>
    private bool _isReadOnly;

    public ReplenishmentPickScanBarcodeViewModel(
        ICoreMobileServicesFactory coreFactory,
        IAppSettings appSettings,
        IReplenishmentService replenishmentService,
        Lazy<IVelnovioSettingsService> velnovioSettingsService,
        Lazy<IStockShortageService> stockShortageService,
        Lazy<IAuthenticationService> authenticationService)
        : base(coreFactory)
    {
        _appSettings = appSettings;
        _replenishmentService = replenishmentService;
        _velnovioSettingsService = velnovioSettingsService;
        _stockShortageService = stockShortageService;
    }

    public override async void Init(object initData)
    {
        base.Init(initData);
        SetInitialValues();

        IEnumerable<BinItemQuantityResultDto> itemAmounts = await GetItemStockOnBin();
        // Evaluated after SetInitialValues, so it can override the default quantity: with 3 stock
        // records IsReadOnly becomes true and the default stays, while with one record, none or a
        // null result it becomes false and Quantity becomes 1.
        IsReadOnly = itemAmounts != null && itemAmounts.Any() && itemAmounts.Count() > 1;
    }

    public override void ReverseInit(object returnedData)
    {
        base.ReverseInit(returnedData);

        // Re-arms the flag that OnContinue cleared before opening the batch-management page.
        _shouldCallTransportBinFull = true;

        // When the batch-management page has supplied valid batch or best-before values, the
        // continue action is run again automatically.
        if (ProcessModel.CurrentItemBatchNumber?.IsRequired == true ||
            ProcessModel.CurrentItemBestBeforeDate?.IsRequired == true)
        {
            if (ProcessModel.ValidBatchManagementData())
            {
                // batch management parameters are added, we can continue with action
                ContinueCommand.Execute(null);
            }
        }
    }

    protected override async void ViewIsDisappearing(object sender, EventArgs e)
    {
        // Runs only when transport bin full is enabled and the flag was not cleared for batch
        // entry.
        if (ProcessModel.TransportBinFullEnabled() && _shouldCallTransportBinFull)
        {
            await _replenishmentService.TransportBinFull(ProcessModel.ReplenishmentDocument.Id, ProcessModel.TransportBin.Id);

            // Searching from this document's id with a row count of 1 reloads just this document;
            // FirstOrDefault yields null if the search returns nothing, and that value is passed
            // on as is.
            var replenishmentSearchParams = new ReplenishmentDocumentsSearchParamsDto
            {
                StartWithDocumentId = ProcessModel.ReplenishmentDocument.Id,
                RowCount = 1
            };
            var replenishments = await _replenishmentService.GetReplenishmentsList(replenishmentSearchParams);
            var replenishmentDocument = replenishments.FirstOrDefault();

            var replenishmentLineItems = await _replenishmentService.GetReplenishmentItemDetailsByReplenishmentId(ProcessModel.ReplenishmentDocument.Id);
            ProcessModel.RefreshProcessModelData(replenishmentDocument, replenishmentLineItems);

            // Waits 500 ms before removing this page from the navigation stack.
            await Task.Delay(500);
            CoreMethods.RemoveFromNavigation<ReplenishmentPickScanBarcodeViewModel>(animated: true);
        }
    }

    protected override ObservableCollection<ToolbarItem> GetToolbarItems()
    {
        var listToolbarItems = new ObservableCollection<ToolbarItem>();

        var reverseItemsItem = new ToolbarItem
        {
            Text = VelnovioMobileResource.Replenishment_ReverseItemOrder,
            Order = ToolbarItemOrder.Secondary,
            Command = ChangeReplenishmentItemsOrderCommand
        };
        listToolbarItems.Add(reverseItemsItem);

        var transportBinFullItem = new ToolbarItem
        {
            Text = VelnovioMobileResource.Replenishment_Transport_Bin_Full,
            Order = ToolbarItemOrder.Secondary,
            Command = TransportBinFullCommand
        };
        listToolbarItems.Add(transportBinFullItem);

        // Unlike transport bin full, whose availability follows TransportBinFullEnabled, this
        // command can always execute.
        var stockShortageToolbarItem = new ToolbarItem
        {
            Text = VelnovioMobileResource.PickToBox_ReportStockShoratge,
            Order = ToolbarItemOrder.Secondary,
            Command = new VelnovioTaskCommand(
                args => ReportStockShortage(),
                args => true,
                pageActivityIndicator: this)
        };
        listToolbarItems.Add(stockShortageToolbarItem);

        return listToolbarItems;
    }

    public override async Task OnContinue()
    {
        IEnumerable<BinItemQuantityResultDto> itemStock = await GetItemStockOnBin();

        // Checked first, so a bin without stock never reaches batch handling or the service calls.
        if (itemStock == null || !itemStock.Any())
        {
            // Null or empty from the stock lookup means nothing to pick from this bin.
            await Core.Alerts.WarningOk(VelnovioMobileResource.Replenishment_Pick_NoStockOnBin, subscribeToRelayoutWhenKeyboardAppears: true);
            return;
        }

        // The helper's result decides whether the batch and best-before values are filled from the
        // first stock record instead of being collected from the user.
        var inventoryContainsOnlyOneBatchAndBestBeforeCombination = BatchManagementHelper.IsSameBBDorBNOnSameItems(itemStock);

        // The batch page is opened only when a batch or best-before value is required, the current
        // values are not valid, and the helper result is false.
        if ((ProcessModel.CurrentItemBatchNumber?.IsRequired == true ||
            ProcessModel.CurrentItemBestBeforeDate?.IsRequired == true) && 
            !ProcessModel.ValidBatchManagementData() &&            
            !inventoryContainsOnlyOneBatchAndBestBeforeCombination)            
        {
            _shouldCallTransportBinFull = false;

            // Stock records are handed to the batch page in ascending order of quantity.
            var data = itemStock.OrderBy(x => x.Quantity).ToList();
            ProcessModel.BatchManagementData = new ObservableCollection<BinItemQuantityResultDto>(data);
            // values for batch management are not set, we need to collect it first
            await CoreMethods.PushPageModel<ReplenishmentBatchManagementViewModel>(ProcessModel);
            return;
        }

        if (inventoryContainsOnlyOneBatchAndBestBeforeCombination)
        {
            // Both values come from the first stock record, whether or not each one is required.
            ProcessModel.CurrentItemBatchNumber.Value = itemStock.FirstOrDefault().InventoryKey.BatchNumber;
            ProcessModel.CurrentItemBestBeforeDate.Value = itemStock.FirstOrDefault().InventoryKey.BestBeforeDate;
        }

        // Only the stock record matching the chosen batch and best-before values is compared, so
        // a larger total across batches does not help.
        var chosenStock = itemStock.FirstOrDefault(x =>
            (ProcessModel.CurrentItemBatchNumber?.IsRequired != true || Equals(x.InventoryKey.BatchNumber, ProcessModel.CurrentItemBatchNumber.Value)) &&
            (ProcessModel.CurrentItemBestBeforeDate?.IsRequired != true || Equals(x.InventoryKey.BestBeforeDate, ProcessModel.CurrentItemBestBeforeDate.Value)));
        if (chosenStock == null || chosenStock.Quantity < Quantity)
        {
            await Core.Alerts.WarningOk(VelnovioMobileResource.Replenishment_Pick_NoStockOnBin, subscribeToRelayoutWhenKeyboardAppears: true);
            return;
        }

        // For example, with 3 left to pick and Quantity 5 the user must confirm; on cancel nothing
        // is posted, and both branches return without recomputing IsReadOnly.
        if (IsOverPicked())
        {
            var picked = await Core.Alerts.ContinueCancel(VelnovioMobileResource.General_Warning, VelnovioMobileResource.Replenishment_OverPickerWarningMessage, true);
            if (picked)
            {
                await UpdateProcessModel(false);
            }
            return;
        }

        await UpdateProcessModel(false);

        // The stock is read again because the pick has changed the quantities on the bin; the
        // recomputed IsReadOnly can reset Quantity to 1.
        itemStock = await GetItemStockOnBin();
        IsReadOnly = itemStock != null && itemStock.Any() && itemStock.Count() > 1;
    }

    private async Task<IEnumerable<BinItemQuantityResultDto>> GetItemStockOnBin()
    {
        var item = ProcessModel.CurrentItem;
        var bin = item.SourceBin;

        // The lookup uses the current item's source bin location code and name together with the
        // item id.
        return await StockHelper.CheckStock(bin.LocationCode, bin.Name, item.ItemId);
    }

    protected override async Task<ValidationResult> OnContinueValidate()
    {
        // Barcode validation is delegated to the helper, which receives the lazy settings service,
        // the scanned barcode and the process model.
        return await ValidationHelper.ValidateScanendCodeForReplenishment(_velnovioSettingsService, ScannedBarcode, ProcessModel);
    }

    public override bool CanContinue(object param)
    {
        // The authentication service is resolved through the service locator on each evaluation;
        // the permission code lets the quantity exceed what is left on the line.
        var isOverPickHasPermission = ServiceLocator.Instance.Resolve<IAuthenticationService>().User.HasPermission("ROPQ");
        // Without the permission, quantity is capped at RequiredQty minus PickedQty: with 10
        // required and 7 picked, 3 is allowed and 4 disables continue.
        return Quantity > 0 && 
               !string.IsNullOrWhiteSpace(ScannedBarcode) &&
                (isOverPickHasPermission || Quantity <= ProcessModel.CurrentItem.RequiredQty - ProcessModel.CurrentItem.PickedQty)
                ;
    }

    #region Properties

    /// <summary>
    /// Created once on first access, so the toolbar item and any binding share one instance.
    /// </summary>
    public IVelnovioCommand ChangeReplenishmentItemsOrderCommand => _changeReplenishmentItemsOrderCommand ??= new VelnovioVoidCommand(
            arg => ChangeReplenishmentItemsOrder(),
            arg => true,
            pageActivityIndicator: this);

    public IVelnovioCommand TransportBinFullCommand => _transportBinFullCommand ??= new VelnovioVoidCommand(
            arg => TransportBinFull(),
            arg => ProcessModel.TransportBinFullEnabled(),
            pageActivityIndicator: this);

    private async void RefreshNextItem(DirectionEnum direction = DirectionEnum.Forward)
    {
        // The item move must finish before the inputs are reset and the page is rebound to the new
        // current item.
        await ProcessModel.GoToNextItem(direction);
        SetInitialValues();
        Core.Navigation.NotifySamePageRebound();
        IEnumerable<BinItemQuantityResultDto> itemAmounts = await GetItemStockOnBin();
        itemAmounts = await GetItemStockOnBin();
        IsReadOnly = itemAmounts != null && itemAmounts.Any() && itemAmounts.Count() > 1;
    }

    public ICommand NextItemCommand
    {
        get
        {
            // RefreshNextItem runs SetInitialValues and rebinds the page once the move to the next
            // item has finished.
            return _nextItemCommand ??= new VelnovioVoidCommand(arg =>
            {
                RefreshNextItem(DirectionEnum.Forward);
            },
            pageActivityIndicator: this);
        }
    }

    public ICommand PreviousItemCommand
    {
        get
        {
            return _previousItemCommand ??= new VelnovioVoidCommand(args =>
            {
                // Same as NextItemCommand, but moves to the previous item.
                RefreshNextItem(DirectionEnum.Backward);
            },
            pageActivityIndicator: this);
        }
    }

    public int Quantity
    {
        get => _quantity;
        set
        {
            _quantity = value;
            RaisePropertyChanged(nameof(Quantity));
            // Each change re-evaluates CanContinue, which depends on the quantity.
            ChangeContinueCanExecute();
        }
    }

    public string ScannedBarcode
    {
        get => _scannedBarcode;
        set
        {
            _scannedBarcode = value;
            // Any barcode change clears the batch and best-before values, so values chosen for an
            // earlier scan are dropped.
            ProcessModel.CurrentItemBatchNumber.Value = null;
            ProcessModel.CurrentItemBestBeforeDate.Value = null;
            RaisePropertyChanged(nameof(ScannedBarcode));
            ChangeContinueCanExecute();
        }
    }

    public async Task ReportStockShortage()
    {
        var stockShortageModel = new StockShortageModel
        {
            ItemId = ProcessModel.CurrentItem.ItemId,
            BinId = ProcessModel.CurrentItem.SourceBin.Id.Value,
            ReplenishmentId = ProcessModel.ReplenishmentDocument.Id
        };

        var stockShortage = await _stockShortageService.Value.CreateStockShortage(stockShortageModel);
        // A null result from the service shows the message for a shortage that already exists
        // instead of the success message.
        Core.Snackbar.Show(stockShortage != null ? VelnovioMobileResource.StockShortage_Success : VelnovioMobileResource.StockShortage_Exists);
        
        // Uses the default reportStockShortage true, so the line is updated as a shortage rather
        // than picked.
        await UpdateProcessModel();
    }

    public bool IsReadOnly
    {
        get => _isReadOnly;
        set
        {
            _isReadOnly = value;
            if (!_isReadOnly)
            {
                // Setting Quantity goes through its setter, which also re-evaluates CanContinue.
                Quantity = 1;
            }
            RaisePropertyChanged(nameof(IsReadOnly));
        }
    }
    #endregion

    #region Private methods

    private void SetInitialValues()
    {
        _shouldCallTransportBinFull = true;

        // The default quantity from app settings can be replaced afterwards when IsReadOnly is set
        // false.
        Quantity = _appSettings.DefaultQuantity;
        ScannedBarcode = null;

        ProcessModel.CurrentItemBatchNumber.Value = null;
        ProcessModel.CurrentItemBestBeforeDate.Value = null;
    }

    void ChangeReplenishmentItemsOrder()
    {
        ProcessModel.ReverseReplenishmentItemsOrder();
        // First() needs at least one remaining item; the page switches to the first item of the
        // reversed order.
        ProcessModel.SwitchReplenishmentItemForPick(ProcessModel.GetRemainingItemsForProcess().First());
        Core.Navigation.NotifySamePageRebound();

        var message = ProcessModel.ReplenishmentItemsOrderReversed ? VelnovioMobileResource.Replenishment_ReverseItemOrderMessage_ReversedOrder
                                                                   : VelnovioMobileResource.Replenishment_ReverseItemOrderMessage_NormalOrder;
        Core.Snackbar.Show(message);
    }

    private async Task UpdateProcessModel(bool reportStockShortage = true)
    {
        if (ProcessModel.ReplenishmentDocument.Status == ReplenishmentStatusEnum.New)
        {
            // A document still in New status is moved to ReadyToPick before any line is changed.
            var replenishmentDocument = await _replenishmentService.UpdateDocument(ProcessModel.ReplenishmentDocument.Id, ReplenishmentStatusEnum.ReadyToPick);
            ProcessModel.UpdateDocumentAfterStatusChange(replenishmentDocument);
        }

        if (reportStockShortage)
        {
            ReplenishmentLineUpdateQtyDto replenishmentLine = await _replenishmentService.UpdateReplenishmentLine(ProcessModel.CurrentItem.ReplenishmentLineId);
            ProcessModel.UpdateCurrentItemAfterReportingStockShortage(replenishmentLine);
        }
        else
        {
            // Computed before the pick call, while QtyLeftToPick still reflects the state before
            // this pick.
            var isOverPicked = IsOverPicked();
            var replenishmentLine = await _replenishmentService.PickReplenishmentLine(
                ProcessModel.ReplenishmentDocument.Id,
                ProcessModel.CurrentItem.ReplenishmentLineId,
                Quantity,
                ProcessModel.TransportBin.Id,
                ProcessModel.CurrentItem.ItemId,
                ProcessModel.CurrentItemBatchNumber.Value,
                ProcessModel.CurrentItemBestBeforeDate.Value,
                isOverPicked);

            if (isOverPicked)
            {
                // RequiredQty becomes the previous PickedQty plus the PickedQty returned by the
                // service: with 7 picked before and 5 returned it becomes 12.
                ProcessModel.CurrentItem.RequiredQty = ProcessModel.CurrentItem.PickedQty + replenishmentLine.PickedQty;
            }

            ProcessModel.UpdateCurrentItemAfterPick(replenishmentLine);
        }

        // When PageCount is zero or less the overview is opened and this page is removed;
        // otherwise the page is rebound, reset for the next line and its toolbar commands
        // re-checked.
        if (ProcessModel.PageCount <= 0)
        {
            await CoreMethods.PushPageModel<ReplenishmentPickOverviewViewModel>(ProcessModel);
            CoreMethods.RemoveFromNavigation<ReplenishmentPickScanBarcodeViewModel>(animated: true);
        }
        else
        {
            Core.Navigation.NotifySamePageRebound();
            SetInitialValues();
            HandleToolbarChangeCanExecute();
        }
    }

    bool IsOverPicked()
    {
        // For example, 2 left to pick and Quantity 3 counts as an over-pick, while Quantity 2 does
        // not.
        return ProcessModel.QtyLeftToPick < Quantity;
    }

    private async void TransportBinFull()
    {
        // Only opens the overview; the transport-bin-full service call itself is made in
        // ViewIsDisappearing.
        if (ProcessModel.TransportBinFullEnabled())
        {
            await CoreMethods.PushPageModel<ReplenishmentPickOverviewViewModel>(ProcessModel);
        }
    }

    private void HandleToolbarChangeCanExecute()
    {
        // Toolbar items may not exist yet, and commands that are not IVelnovioCommand are skipped.
        if (ToolbarItems == null)
        {
            return;
        }

        foreach (var toolbarItem in ToolbarItems)
        {
            (toolbarItem.Command as IVelnovioCommand)?.ChangeCanExecute();
        }
    }
    #endregion

}
