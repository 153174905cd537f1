/*
 * Scan-in picklist page that reuses the shared scan picklist layout and only sets the scan-in
 * title.
 */
using velnovio.Mobile.Features.Common.Picklist;
using velnovio.MobileShared.Resources;

namespace velnovio.Mobile.Features.ScanIn
{
	public class ScanInScanPicklistPage : ScanPicklistBasePage
	{
		public ScanInScanPicklistPage()
		{
			Title = VelnovioMobileResource.ScanIn_Name;
		}
	}
}
