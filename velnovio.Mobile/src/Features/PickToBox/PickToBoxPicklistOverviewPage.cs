/*
 * Reuses the shared picklist overview page and only swaps its title for the pick-to-box title.
 */
using velnovio.Mobile.Features.Common.Picklist;
using velnovio.MobileShared.Resources;

namespace velnovio.Mobile.Features.PickToBox
{
    public class PickToBoxPicklistOverviewPage : PicklistOverviewPage
    {
        public PickToBoxPicklistOverviewPage()
        {
            Title = VelnovioMobileResource.PickToBox_Title;
        }
    }
}
