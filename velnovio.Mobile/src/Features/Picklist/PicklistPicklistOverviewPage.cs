/*
 * Overview page of the picklist flow: the shared overview page with the picklist title set.
 */
using velnovio.Mobile.Features.Common.Picklist;
using velnovio.MobileShared.Resources;

namespace velnovio.Mobile.Features.Picklist
{
	public class PicklistPicklistOverviewPage : PicklistOverviewPage
	{
		public PicklistPicklistOverviewPage() : base()
		{
            this.Title = VelnovioMobileResource.Picklist;
		}
	}
}
