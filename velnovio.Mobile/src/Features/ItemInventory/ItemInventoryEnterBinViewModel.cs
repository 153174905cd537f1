/*
 * Drives the first step of the item inventory flow, where the user types a bin name. Validation
 * resolves the name to a bin and stores it on the process model, or returns a bin-not-found error.
 * Continuing loads the bin's items into the model and pushes the barcode step. `Reset` starts a
 * fresh run. The toolbar opens a stock-shortage page that shares the same process model.
 */
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using velnovio.Infrastructure.Common.Standard.Dtos.Bins;
using velnovio.Mobile.Core;
using velnovio.Mobile.Features.Common.Base;
using velnovio.Mobile.Interfaces.Core.Services;
using velnovio.Mobile.Validators;
using velnovio.MobileShared.Core;
using velnovio.MobileShared.Resources;
using velnovio.MobileShared.Services.Stock;
using Xamarin.Forms;

namespace velnovio.Mobile.Features.ItemInventory;

public class ItemInventoryEnterBinViewModel : ToolbarProcessViewModelBase<ItemInventoryProcessModel>, Fresh.Interfaces.IResettableViewModel
{
  private readonly IBinService _binService;
  private ICommand _checkShortagesCommand;
  
  public ItemInventoryEnterBinViewModel(ICoreMobileServicesFactory coreFactory, IBinService binService) : base(coreFactory)
  {
    _binService = binService;
  }
  
  protected override async Task<ValidationResult> OnContinueValidate()
  {
    // If no bin matches, the error is returned and `ProcessModel.Bin` keeps its previous value.
    var bin = await _binService.GetBinByName(BinName)!;
    if (bin is null)
      return new ValidationResult(VelnovioMobileResource.General_BinNotExist);

    ProcessModel.Bin = bin;
    // Returning null signals that validation passed.
    return null;
  }
  
  public override async Task OnContinue()
  {
    // Combines the location code of the bin found during validation with the typed name. The
    // result is copied into an array.
    ProcessModel.ItemsCurrentlyInBin = (await _binService.GetBinItems(ProcessModel.Bin.LocationCode, BinName)).ToArray();
    await CoreMethods.PushPageModel<ItemInventoryEnterBarcodeViewModel>(ProcessModel);
  }

  /// <summary>
  /// Empty or whitespace-only input keeps continue disabled.
  /// </summary>
  public override bool CanContinue(object param) => !string.IsNullOrWhiteSpace(BinName);

  private string _binName;
  public string BinName
  {
    get => _binName;
    set
    {
      _binName = value;
      RaisePropertyChanged(nameof(BinName));
      
      ChangeContinueCanExecute();
    }
  }

  /// <summary>
  /// Replaces the process model so no bin, items or barcode carry over. Clearing `BinName` through
  /// its setter also disables continue.
  /// </summary>
  public void Reset()
  {
    ProcessModel = new();
    BinName = string.Empty;
  }

  /// <summary>
  /// Created lazily and cached, so toolbar rebuilds reuse one instance.
  /// </summary>
  protected ICommand StockShortageCommand => _checkShortagesCommand ??= new VelnovioTaskCommand(_ => CheckStockShortages(), this);

  protected override ObservableCollection<ToolbarItem> GetToolbarItems()
  {
    var result = new ObservableCollection<ToolbarItem>();
    
    var stockCheckButton = new ToolbarItem()
    {
      Text = VelnovioMobileResource.Inventory_CheckShortages,
      Order = ToolbarItemOrder.Secondary,
      Command = StockShortageCommand
    };
    
    result.Add(stockCheckButton);
    
    return result;
  }

  public async Task CheckStockShortages()
  {
    await CoreMethods.PushPageModel<StockShortageListViewModel>(ProcessModel);
  }
}
