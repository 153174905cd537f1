/*
 * Pick-to-box version of the shared picklist scan page, differing from its base only in title.
 */
using velnovio.Mobile.Features.Common.Picklist;
using velnovio.MobileShared.Resources;

namespace velnovio.Mobile.Features.PickToBox
{
    public class PickToBoxScanPicklistPage : ScanPicklistBasePage
    {
        public PickToBoxScanPicklistPage()
        {
            Title = VelnovioMobileResource.PickToBox_Title;
        }
    }
}
