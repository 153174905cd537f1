/*
 * Drives the scan-in picklist step by configuring the shared picklist view model with scan-in
 * flags and starting each session with a fresh ScanInProcessModel. That model is passed on to the
 * next scan-in page. Navigation goes straight to barcode scanning, or to transport bin selection
 * first unless a transport bin was already scanned.
 */
using velnovio.Mobile.Features.Common.Picklist;
using velnovio.Mobile.Interfaces.Core.Services;
using velnovio.MobileShared.Interfaces;
using velnovio.MobileShared.Services.VelnovioSettings;
using velnovio.MobileShared.Services.Stock;
using velnovio.MobileShared.Resources;
using velnovio.MobileShared.ServiceClient.Interfaces;
using System.Threading.Tasks;
using velnovio.Infrastructure.Common.Standard.Enums;

namespace velnovio.Mobile.Features.ScanIn
{
	public class ScanInScanPicklistViewModel : ScanPicklistBaseViewModel<ScanInProcessModel>
	{
		public ScanInScanPicklistViewModel(ICoreMobileServicesFactory coreFactory,
											IPicklistServiceClient picklistServiceClient,
											IAppSettings appSettings,
											IVelnovioSettingsService velnovioSettings,
											IBinService binService)
			: base(coreFactory, picklistServiceClient, appSettings, velnovioSettings, binService, isScanIn: true)
		{
			ExcludeSplitPicklists = true;
            ShowScanInHistoryMenuItem = true;
		}

		/// <summary>
		/// initData is ignored, so every entry starts from a new, empty process model.
		/// </summary>
		public override void Init(object initData)
		{			
			base.Init(new ScanInProcessModel());
		}

        public override void ReverseInit(object returnedData)
        {
            base.ReverseInit(returnedData);

			// Replaced only after the base handles returnedData, so the next picklist starts from
			// an empty model rather than the one just used.
			ProcessModel = new ScanInProcessModel();
			Reset();
        }

        protected override Task GoToNextPage()
		{
			return CoreMethods.PushPageModel<ScanInScanBarcodeViewModel>(ProcessModel);
		}

		protected override Task GotToTransportBinSelection(bool isTransportBinScanned = false)
		{
			// A bin that is already scanned skips bin selection, matching GoToNextPage.
			if (isTransportBinScanned)
				return CoreMethods.PushPageModel<ScanInScanBarcodeViewModel>(ProcessModel);
			
			return CoreMethods.PushPageModel<ScanInScanTransportBinsViewModel>(ProcessModel);
		}
	}
}
