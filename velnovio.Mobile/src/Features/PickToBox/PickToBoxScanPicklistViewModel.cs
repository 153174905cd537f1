/*
 * Runs the pick-to-box picklist scan step on top of the shared picklist scan view model. Both Init
 * and ReverseInit start from a new PicklistProcessModel, so no picklist state carries over from an
 * earlier pass. Wherever the base would move on to transport bin selection, this step pushes the
 * barcode-with-item-info view model and passes it the current process model.
 */
using System.Threading.Tasks;
using velnovio.Infrastructure.Common.Standard.Enums;
using velnovio.Mobile.Features.Common.Picklist;
using velnovio.Mobile.Interfaces.Core.Services;
using velnovio.MobileShared.Interfaces;
using velnovio.MobileShared.Services.VelnovioSettings;
using velnovio.MobileShared.ServiceClient.Interfaces;
using velnovio.MobileShared.Services.Stock;

namespace velnovio.Mobile.Features.PickToBox
{
    public class PickToBoxScanPicklistViewModel : ScanPicklistBaseViewModel<PicklistProcessModel>
    {
        public PickToBoxScanPicklistViewModel(ICoreMobileServicesFactory coreFactory, IPicklistServiceClient picklistServiceClient, IAppSettings appSettings, IVelnovioSettingsService velnovioSettings, IBinService binService) : 
            base(coreFactory, picklistServiceClient, appSettings, velnovioSettings, binService, PicklistGroupItemsOptionsEnum.None, true, true, false)
        {
            
        }

        public override void Init(object initData)
        {
            base.Init(new PicklistProcessModel());
            IsPickingProcessVisible = true;
        }

        public override void ReverseInit(object returnedData)
        {
            base.ReverseInit(returnedData);
            // Swap in the new model before Reset so the reset runs against it.
            ProcessModel = new PicklistProcessModel();
            Reset();
        }

        protected override Task GoToNextPage()
        {
            return CoreMethods.PushPageModel<PickToBoxScanBarcodeWithItemInfoPicklistViewModel>(ProcessModel, false, true);
        }

        /// <summary>
        /// The isTransportBinScanned flag is ignored: every path goes straight to the barcode page.
        /// </summary>
        protected override Task GotToTransportBinSelection(bool isTransportBinScanned = false)
        {
            return GoToNextPage();
        }
    }
}
