/*
 * Overview step reached from the "transport bin full" toolbar entry while picking. When it
 * appears, it clears the scan-in item pages from navigation. Continuing clears earlier transport
 * bin and barcode pages, then pushes transport bin scanning with the same process model, so
 * picking resumes into a new bin.
 */
using System.Threading.Tasks;
using velnovio.Mobile.Features.Common.Picklist;
using velnovio.Mobile.Features.ScanIn;
using velnovio.Mobile.Interfaces.Core.Services;
using velnovio.MobileShared.Core;

namespace velnovio.Mobile.Features.Picklist
{
	public class PicklistPicklistOverviewViewModel : PicklistOverviewBaseViewModel
	{
		public PicklistPicklistOverviewViewModel(ICoreMobileServicesFactory coreFactory) : base(coreFactory)
		{
		}

		protected override void ViewIsAppearing(object sender, System.EventArgs e)
		{
			base.ViewIsAppearing(sender, e);
			CoreMethods.RemoveFromNavigation<ScanInScanBarcodeViewModel>(true);
            CoreMethods.RemoveFromNavigation<ScanInPutToBoxWithItemInfoViewModel>(true);
            CoreMethods.RemoveFromNavigation<ScanInQuantityWithItemInfoViewModel>(true);
            CoreMethods.RemoveFromNavigation<ScanInSerialNumberWithItemInfoViewModel>(true);
        }

		public override Task OnContinue()
		{
			// Earlier instances are removed before the new transport bin page is pushed, so only
			// the new one stays on the navigation stack.
			CoreMethods.RemoveFromNavigation<PicklistScanInTransportBinsViewModel>(true);
			CoreMethods.RemoveFromNavigation<PicklistScanBarcodeWithItemInfoPicklistViewModel>(true);
			return CoreMethods.PushPageModel<PicklistScanInTransportBinsViewModel>(ProcessModel);
		}

		protected override Task<ValidationResult> OnContinueValidate()
		{
			return Task.FromResult((ValidationResult) null);
		}
	}
}
