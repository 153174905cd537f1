/*
 * Tabbed page shell that only sets a localized title; its tabs are not declared here.
 */
using velnovio.MobileShared.Resources;
using Xamarin.Forms;

namespace velnovio.Mobile.Features.ItemInfo
{
    public class ItemInfoTabbedPage : TabbedPage
    {
        public ItemInfoTabbedPage()
        {
            Title = VelnovioMobileResource.ItemInfo_Name;
        }
    }
}
