/*
 * Entry step of the picklist flow, where a picklist is scanned. It always starts from a new
 * PicklistProcessModel, excludes split picklists and asks for items grouped with their bins. After
 * a picklist is chosen, it continues either to item scanning or to transport bin selection. Coming
 * back to this page discards the current model and resets the screen.
 */
using System.Threading.Tasks;
using velnovio.Mobile.Features.Common.Picklist;
using velnovio.Mobile.Interfaces.Core.Services;
using velnovio.MobileShared.Interfaces;
using velnovio.MobileShared.Services.VelnovioSettings;
using velnovio.MobileShared.Services.Stock;
using velnovio.MobileShared.ServiceClient.Interfaces;
using PicklistGroupItemsOptionsEnum = velnovio.Infrastructure.Common.Standard.Enums.PicklistGroupItemsOptionsEnum;

namespace velnovio.Mobile.Features.Picklist
{
    public class PicklistScanPicklistViewModel : ScanPicklistBaseViewModel<PicklistProcessModel>
    {
        /// <summary>
        /// ExcludeSplitPicklists is set after the base constructor has run with ItemsAndBin
        /// grouping.
        /// </summary>
        public PicklistScanPicklistViewModel(ICoreMobileServicesFactory coreFactory, 
                                   IPicklistServiceClient picklistServiceClient,
                                   IAppSettings appSettings, 
                                   IVelnovioSettingsService velnovioSettings,
                                   IBinService binService) 
            : base(coreFactory, picklistServiceClient, appSettings, velnovioSettings, binService,
                  PicklistGroupItemsOptionsEnum.ItemsAndBin, false, false, false)
        {
            ExcludeSplitPicklists = true;
        }
        
        /// <summary>
        /// initData is ignored. Every start gets a fresh process model, and the picking progress is
        /// shown.
        /// </summary>
        public override void Init(object initData)
        {
            base.Init(new PicklistProcessModel());
            IsPickingProcessVisible = true;
        }

        /// <summary>
        /// The base handling runs first. The model is then replaced and the screen reset, so
        /// returning here always begins a new picklist scan.
        /// </summary>
        public override void ReverseInit(object returnedData)
        {
            base.ReverseInit(returnedData);

            ProcessModel = new PicklistProcessModel();
            Reset();
        }

        /// <summary>
        /// Goes to item scanning with the loaded process model.
        /// </summary>
        protected override Task GoToNextPage()
        {
            return CoreMethods.PushPageModel<PicklistScanBarcodeWithItemInfoPicklistViewModel>(ProcessModel);
        }

        /// <summary>
        /// The isTransportBinScanned argument is not used. The transport bin page always opens with
        /// the current model.
        /// </summary>
        protected override Task GotToTransportBinSelection(bool isTransportBinScanned = false)
        {
            return CoreMethods.PushPageModel<PicklistScanInTransportBinsViewModel>(ProcessModel);
        }
    }
}
