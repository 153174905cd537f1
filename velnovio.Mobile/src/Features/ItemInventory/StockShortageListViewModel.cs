/*
 * Lists stock shortages and turns the selected one into an item inventory process.
 * GetStockShortages reloads the list from the shortage service. ProcessSelection stores the pick
 * in _SelectedItem and runs the continue command. OnContinue reads that field to build an
 * ItemInventoryProcessModel and push the next page.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using velnovio.Infrastructure.Common.Standard.ValueObjects;
using velnovio.Mobile.Features.Common.BasicStockOperations;
using velnovio.Mobile.Interfaces.Core.Services;
using velnovio.MobileShared.Models.Common;
using velnovio.MobileShared.Services.Item;
using velnovio.MobileShared.Services.Stock;

namespace velnovio.Mobile.Features.ItemInventory
{
    public class StockShortageListViewModel : StockShortageListBaseViewModel<ItemInventoryProcessModel>
	{
        #region Members

        private readonly IItemService _itemService;
        private readonly IBinService _binService;
        private readonly IStockShortageService _stockShortageService;
        
        private StockShortageModel _SelectedItem;

        #endregion

        #region Constructors

        public StockShortageListViewModel(ICoreMobileServicesFactory coreFactory, IItemService itemService, IBinService binService, IStockShortageService stockShortageService) : base(coreFactory)
		{
            _itemService = itemService;
            _binService = binService;
            _stockShortageService = stockShortageService;

            StockShortages = new ObservableCollection<StockShortageModel>();
        }

        #endregion

        #region Base Methods

        protected override void ViewIsAppearing(object sender, EventArgs e)
        {
            base.ViewIsAppearing(sender, e);

            // The refreshing flag is set before the command runs, and GetStockShortages clears it
            // once loading ends.
            IsRefreshing = true;
            RaisePropertyChanged(nameof(IsInitialLoad));
            RefreshListCommand.Execute(null);
        }

        public override async Task OnContinue()
        {
            // ReturnToStockShortagesFlag marks the process as started from this list; the bin's
            // current items are fetched by location code and bin name and copied into an array.
            var inventoryProcessModel = new ItemInventoryProcessModel
            {
                ItemInfo = _SelectedItem.ItemInfo, 
                Barcode = _SelectedItem.DefaultBarcode?.Value,
                Bin = _SelectedItem.Bin, 
                ItemsCurrentlyInBin = (await _binService.GetBinItems(_SelectedItem.Bin.LocationCode, _SelectedItem.Bin.Name)).ToArray(),
                ReturnToStockShortagesFlag = true
            };

            // Items the item service flags for batch handling go to batch management first; all
            // others go straight to entering a quantity.
            if (await _itemService.ShouldDisplayBatchManagement(inventoryProcessModel.ItemInfo))
                await CoreMethods.PushPageModel<ItemInventoryBatchManagementViewModel>(inventoryProcessModel);
            else
                await CoreMethods.PushPageModel<ItemInventoryEnterQuantityViewModel>(inventoryProcessModel);
        }

        public override async Task GetStockShortages()
        {
            RaisePropertyChanged(nameof(AreStockShortagesEmpty));

            var foundStockShortages = await _stockShortageService.GetStockShortages();

            // The list is cleared even when the service returns null, so a null result shows as an
            // empty list.
            StockShortages.Clear();

            if (foundStockShortages != null)
            {
                foreach (var stockShortage in foundStockShortages)
                {
                    // The default barcode is the first barcode marked IsDefault, or null when
                    // there is none, which OnContinue then passes on as a null barcode.
                    stockShortage.DefaultBarcode = stockShortage.ItemInfo.Barcodes.FirstOrDefault(x => x.IsDefault);
                    StockShortages.Add(stockShortage);
                }
            }

            IsRefreshing = false;
            IsInitialLoad = false;
            RaisePropertyChanged(nameof(AreStockShortagesEmpty));
        }

        protected override void ProcessSelection(StockShortageModel selectedItem)
        {
            // A null selection, or one with no Id, is ignored, and the continue command is not
            // run.
            if (selectedItem?.Id == null)
                return;

            _SelectedItem = selectedItem;

            ContinueCommand.Execute(null);
		}

		#endregion
	}
}
