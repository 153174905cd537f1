/*
 * Stock shortage step of picklist scanning. Instead of loading shortages, it builds a single entry
 * from the process model's item and bin, stamped with the current time and the signed-in user.
 * Continue looks up the item's bins at the configured location. It opens the pick-from-another-bin
 * screen only when some other bin sorts after the current one, and warns otherwise.
 * ContinuePickingCommand simply pops back.
 */
using velnovio.Mobile.Interfaces.Core.Services;
using System;
using System.Threading.Tasks;
using System.Linq;
using System.Windows.Input;
using velnovio.Infrastructure.Common.Standard.Dtos.StockOperations;
using velnovio.Infrastructure.Common.Standard.Enums;
using velnovio.Mobile.Core;
using velnovio.Mobile.Features.Common.BasicStockOperations;
using velnovio.MobileShared.Core;
using velnovio.MobileShared.Interfaces;
using velnovio.MobileShared.Interfaces.Core;
using velnovio.MobileShared.Models.Common;
using velnovio.MobileShared.Resources;
using velnovio.MobileShared.ServiceClient.Interfaces;
using velnovio.MobileShared.Services.Authentication;
using velnovio.MobileShared.Services.Stock;
using Xamarin.Forms;

namespace velnovio.Mobile.Features.Common.Picklist
{
    public class ScanPicklistStockShortageViewModel : StockShortageListBaseViewModel<PickFromAnotherBinProcessModel>
    {
        private readonly IBinService _binService;
        private readonly Lazy<IAppSettings> _appSettings;
        private ICommand _continuePickingCommand;
        private readonly IAuthenticationService _authenticationService;

        public ScanPicklistStockShortageViewModel(ICoreMobileServicesFactory coreFactory, IBinService binService,
            Lazy<IAppSettings> appSettings, IAuthenticationService authenticationService) : base(coreFactory)
        {
            _binService = binService;
            _appSettings = appSettings;
            _authenticationService = authenticationService;
        }

        /// <summary>
        /// When a page pushed from here returns, this page passes its own ProcessModel to the base
        /// and then pops itself. The returned data goes on to the previous page, so the flow lands
        /// back on the picklist.
        /// </summary>
        public override void ReverseInit(object returnedData)
        {
            base.ReverseInit(ProcessModel);
            CoreMethods.PopPageModel(returnedData, false, true);
        }

        /// <summary>
        /// Always yields exactly one shortage, with Id 0. ProcessModel.Bin.Id is read with .Value,
        /// so the bin must have an id. The work is synchronous and returns a completed task.
        /// </summary>
        public override Task GetStockShortages()
        {
            StockShortages.Clear();
            
            string userName = _authenticationService.User.Username;
            
            var shortage = new StockShortageModel()
            {
                Id = 0,
                ItemId = ProcessModel.ItemInfo.Id,
                ItemInfo = ProcessModel.ItemInfo,
                BinId = ProcessModel.Bin.Id.Value,
                CreatedDate = DateTime.Now,
                CreatedByUserName = userName,
                Bin = ProcessModel.Bin
            };
            StockShortages.Add(shortage);
            
            IsRefreshing = false;
            IsInitialLoad = false;
            RaisePropertyChanged(nameof(AreStockShortagesEmpty));
            return Task.CompletedTask;
        }

        public override async Task OnContinue()
        {
            var availableBins = await _binService.GetBinsContainingItem(ProcessModel.ItemInfo.Id, true, _appSettings.Value.LocationCode);
            // Finds the current picklist bin by name in the lookup; null when it is absent.
            var currentBin = availableBins.Where(x => x.Name == ProcessModel.Picklist.Picklist.CurrentItem.Bin.Name).FirstOrDefault();
            // Another bin only counts if it sorts after the current bin, matching the filter on
            // the next screen. A current bin without available stock is not in the lookup, so the
            // bin the shortage was reported for stands in for it.
            var isThereItemsToWhichToSwitch = availableBins.Any(x => x.Name != ProcessModel.Bin.Name && x.SortNumber > (currentBin?.SortNumber ?? ProcessModel.Bin.SortNumber));

            // E.g. a current bin at sort 5 and other bins at 4 and 8: the bin at 8 qualifies, so
            // the next screen opens with the same ProcessModel.
            if (isThereItemsToWhichToSwitch)
            {
                await CoreMethods.PushPageModel<ScanPicklistPickFromAnotherBinViewModel>(ProcessModel);
            }
            else
            {
                await Core.Alerts.WarningOk(VelnovioMobileResource.PickFromAnotherBin_NotEnoughItemsAvailable);
            }
        }

        protected override void ProcessSelection(StockShortageModel selectedItem)
        {
           //keep empty
        }

        /// <summary>
        /// Pops this page without passing data back and has no can-execute condition.
        /// </summary>
        public ICommand ContinuePickingCommand =>
            _continuePickingCommand ?? (_continuePickingCommand =
                new VelnovioTaskCommand(async arg => await CoreMethods.PopPageModel(false, true)));
    }

}
