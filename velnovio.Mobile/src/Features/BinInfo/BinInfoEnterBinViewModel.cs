/*
 * Collects a bin name, checks that the bin exists, then loads the bin's items with prices into the
 * shared process model and opens the item list page. The BinName setter re-evaluates CanContinue,
 * so Continue stays disabled while the name is blank. The existence check in OnContinueValidate
 * comes before the item fetch in OnContinue.
 */
using System.Linq;
using System.Threading.Tasks;
using velnovio.Mobile.Core.Mvvm;
using velnovio.Mobile.Interfaces.Core.Services;
using velnovio.MobileShared.Core;
using velnovio.MobileShared.Interfaces;
using velnovio.MobileShared.Resources;
using velnovio.MobileShared.Services.VelnovioSettings;
using velnovio.MobileShared.Services.Stock;

namespace velnovio.Mobile.Features.BinInfo {
    public class BinInfoEnterBinViewModel : ProcessViewModelBase<BinInfoProcessModel> {
        private readonly IBinService _binService;
        private readonly IVelnovioSettingsService _settings;
        private string _binName;
        
        public BinInfoEnterBinViewModel(ICoreMobileServicesFactory coreFactory,
                                        IBinService binService,
                                        IVelnovioSettingsService settings) : base(coreFactory) {
            _binService = binService;
            _settings = settings;
        }

        public override void ReverseInit(object returnedData) {
            base.ReverseInit(returnedData);
            // Clearing the name on return empties the entry and, through the setter, disables
            // Continue again.
            BinName = null;
        }

        protected override async Task<ValidationResult> OnContinueValidate() {
            // A null lookup result counts as a missing bin; returning null below means there is no
            // validation error.
            if (await _binService.GetBinByName(BinName) == null) {
                return new ValidationResult(VelnovioMobileResource.General_BinNotExist);
            }

            return null;
        }

        public override async Task OnContinue() {
            // The items are materialized into an array, and both they and the bin name go to the
            // next page in the same ProcessModel.
            ProcessModel.ItemsInBin = (await _binService.GetBinItemsWithPrices(BinName)).ToArray();
            ProcessModel.BinName = BinName;
            
            await CoreMethods.PushPageModel<BinInfoItemListViewModel>(ProcessModel);
        }

        public override bool CanContinue(object param) {
            return !string.IsNullOrWhiteSpace(BinName);
        }

        public string BinName {
            get => _binName;
            set {
                _binName = value;
                RaisePropertyChanged(nameof(BinName));
                ChangeContinueCanExecute();
            }
        }
    }
}
