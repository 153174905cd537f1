/*
 * Batch management screen of the bin inventory flow, reusing the shared base page and setting only
 * its title.
 */
using velnovio.Mobile.Features.Common.Base;
using velnovio.MobileShared.Resources;

namespace velnovio.Mobile.Features.BinInventory
{
    public class BinInventoryBatchManagementPage : BatchManagementPageBase
    {
        public BinInventoryBatchManagementPage()
        {
            Title = VelnovioMobileResource.BinInventory_Name;
        }
    }
}
