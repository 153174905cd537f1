/*
 * First step of the bin inventory flow: a typed bin name is looked up during validation, and its
 * id is kept. Continue may first ask about an ongoing inventory in that bin. If the user goes on,
 * the bin and its current items are loaded into the process model and the quantity and barcode
 * step is pushed. Reset restarts with an empty model and name.
 */
using velnovio.Infrastructure.Common.Standard.Dtos.Bins;
using velnovio.Mobile.Core.Mvvm;
using velnovio.Mobile.Fresh.Interfaces;
using velnovio.Mobile.Interfaces.Core.Services;
using velnovio.MobileShared.Core;
using velnovio.MobileShared.Resources;
using velnovio.MobileShared.Services.Inventory;
using velnovio.MobileShared.Services.Stock;
using System;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace velnovio.Mobile.Features.BinInventory
{
    public class BinInventoryEnterBinViewModel : ProcessViewModelBase<BinInventoryProcessModel>, IResettableViewModel
    {
        readonly IBinService _binService;
        readonly IInventoryService _inventoryService;
        string _binName;
        int _binId;

        public BinInventoryEnterBinViewModel(ICoreMobileServicesFactory coreFactory, IBinService binService, IInventoryService inventoryService) : base(coreFactory)
        {
            _binService = binService;
            _inventoryService = inventoryService;
        }

        protected override async Task<ValidationResult> OnContinueValidate()
        {
            var bin = await _binService.GetBinByName(BinName, false);

            if (bin == null)
            {
                return new ValidationResult(VelnovioMobileResource.General_BinNotExist);
            }

            // Stored for OnContinue, which relies on validation having run first and found the
            // bin.
            _binId = bin.Id.Value;
            return null;
        }

        public override async Task OnContinue()
        {
            var showOngoingPicklistMessage = await _inventoryService.ShouldAskOngoingInventoryQuestion(_binId);

            // The flag flips to false only when the user chooses to continue; cancelling leaves it
            // true, and the method returns below.
            if (showOngoingPicklistMessage)
                showOngoingPicklistMessage = !await Core.Alerts.ContinueCancel(string.Empty, VelnovioMobileResource.BinInventory_Message_ActivePicklist, true);

            if (showOngoingPicklistMessage)
                return;

            var bin = await _binService.GetBinById(_binId);

            ProcessModel.Bin = bin;
            // Items are fetched by the bin's location code plus the typed name.
            ProcessModel.ItemsCurrentlyInBin = (await _binService.GetBinItems(bin.LocationCode, BinName)).ToArray();

            await CoreMethods.PushPageModel<BinInventoryEnterQtyAndBarcodeViewModel>(ProcessModel);
        }

        public override bool CanContinue(object param)
        {
            return !string.IsNullOrWhiteSpace(BinName);
        }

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

        public void Reset()
        {
            ProcessModel = new BinInventoryProcessModel();
            // Clearing the name through the property also disables Continue.
            BinName = string.Empty;
        }
    }
}
