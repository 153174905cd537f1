/*
 * Drives the barcode step of the item inventory flow. Validation looks the barcode up with the
 * item service, keeps the found item in `_itemInfoModel` and lets `ItemValidator` judge it.
 * `OnContinue` then reads that cached item. If the inventory service asks for it, `OnContinue`
 * shows a continue/cancel prompt for the bin and item. It then copies the item and barcode onto
 * the shared process model and pushes either the batch management page or the quantity page. The
 * toolbar opens item-search and bin-content pages with the same process model.
 */
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using velnovio.Infrastructure.Common.Standard.Interfaces.Core;
using velnovio.Mobile.Core;
using velnovio.Mobile.Features.Common.Base;
using velnovio.Mobile.Validators;
using velnovio.MobileShared.Core;
using velnovio.MobileShared.Models.Common;
using velnovio.MobileShared.Resources;
using velnovio.MobileShared.Services.Inventory;
using velnovio.MobileShared.Services.Item;
using Xamarin.Forms;

namespace velnovio.Mobile.Features.ItemInventory
{
  public class ItemInventoryEnterBarcodeViewModel : ToolbarProcessViewModelBase<ItemInventoryProcessModel>
  {
    /// <summary>
    /// Created lazily and cached, so each toolbar rebuild binds the same command instance.
    /// </summary>
    private IVelnovioCommand _itemSearchCommand;
    private IVelnovioCommand _binSearchCommand;

    private readonly IInventoryService _inventoryService;
    private readonly IItemService _itemService;

    private string _barcode;
    /// <summary>
    /// Set only in `OnContinueValidate` and read in `OnContinue`.
    /// </summary>
    private ItemInfoModel _itemInfoModel;

    public ItemInventoryEnterBarcodeViewModel(
      Interfaces.Core.Services.ICoreMobileServicesFactory coreFactory,
      IInventoryService inventoryService,
      IItemService itemService) :
      base(coreFactory)
    {
      _inventoryService = inventoryService;
      _itemService = itemService;
    }

    #region Toolbar commands

    /// <summary>
    /// Both entries are secondary, so they sit in the overflow menu rather than the main bar.
    /// </summary>
    protected override ObservableCollection<ToolbarItem> GetToolbarItems()
    {
      var itemSearch = new ToolbarItem
      {
        Text = VelnovioMobileResource.ItemSearch,
        Order = ToolbarItemOrder.Secondary,
        Command = ItemSearchCommand,
      };
      
      var binSearch = new ToolbarItem
      {
        Text = VelnovioMobileResource.ItemsInBin,
        Order = ToolbarItemOrder.Secondary,
        Command = BinSearchCommand,
      };

      return new ObservableCollection<ToolbarItem> { itemSearch, binSearch };
    }

    /// <summary>
    /// The search page receives the same process model instance, so whatever it changes there is
    /// visible here. Its can-execute check always returns true.
    /// </summary>
    protected IVelnovioCommand ItemSearchCommand =>
      _itemSearchCommand ??= new VelnovioTaskCommand(obj => CoreMethods.PushPageModel<Common.Search.ItemSearchViewModel>(ProcessModel),
        obj => true, this);

    protected IVelnovioCommand BinSearchCommand =>
      _binSearchCommand ??= new VelnovioTaskCommand(obj => CoreMethods.PushPageModel<Common.Search.BinSearchViewModel>(ProcessModel),
        obj => true, this);

    #endregion

    public string Barcode
    {
      get => _barcode;
      set
      {
        _barcode = value;
        RaisePropertyChanged(nameof(Barcode));
        // Re-evaluates the continue command after every edit, including the assignment made in
        // `ReverseInit`.
        ChangeContinueCanExecute();
      }
    }

    /// <summary>
    /// Runs when a pushed page returns. It reloads the barcode from the shared process model, and
    /// the setter also refreshes the continue state.
    /// </summary>
    public override void ReverseInit(object returnedData)
    {
      base.ReverseInit(returnedData);

      Barcode = ProcessModel.Barcode;
    }

    protected override async Task<ValidationResult> OnContinueValidate()
    {
      // See if the item exists.
      _itemInfoModel = await _itemService.GetItemInfo(Barcode);
      // The validator judges the lookup result, which may be empty if no item matches.
      return new ItemValidator(_itemInfoModel).Validate();
    }

    public override async Task OnContinue()
    {
      // Check if confirmation is needed.
      var binId = ProcessModel.Bin.Id!.Value;
      // The bin Id is unwrapped with `!` and `.Value`, so the bin step must have stored a bin with
      // an Id, or this throws.
      var shouldAskOngoingInventoryQuestion = await _inventoryService.ShouldAskOngoingInventoryQuestion(binId, _itemInfoModel.Id);
      // Cancelling returns before the item or barcode is written to the process model.
      if (shouldAskOngoingInventoryQuestion &&
          !await Core.Alerts.ContinueCancel(string.Empty, VelnovioMobileResource.ItemInventory_Message_ActivePicklist))
        return;
      
      // Check if the batches need to be recorded.
      ProcessModel.ItemInfo = _itemInfoModel;
      // Both values are stored before the push so the next page reads them.
      ProcessModel.Barcode = Barcode;
      // The outer await gets the batch decision, then the chosen push is awaited.
      await (await _itemService.ShouldDisplayBatchManagement(_itemInfoModel)
        ? CoreMethods.PushPageModel<ItemInventoryBatchManagementViewModel>(ProcessModel)
        : CoreMethods.PushPageModel<ItemInventoryEnterQuantityViewModel>(ProcessModel));
    }
  }
}
