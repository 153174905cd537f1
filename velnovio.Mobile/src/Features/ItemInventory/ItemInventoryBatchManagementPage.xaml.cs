/*
 * Defines the inventory batch management screen by reusing the shared batch page base and only
 * setting its title from resources.
 */
using velnovio.Mobile.Core.Mvvm;
using velnovio.Mobile.Features.Common.Base;
using velnovio.MobileShared.Resources;

namespace velnovio.Mobile.Features.ItemInventory
{
    public class ItemInventoryBatchManagementPage : BatchManagementPageBase
    {
        public ItemInventoryBatchManagementPage()
        {
            Title = VelnovioMobileResource.Inventory_Name;
        }
    }
}
