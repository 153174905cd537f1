/*
 * Bin entry screen of the bin inventory flow, built on the shared bin-entry base page with its own
 * title.
 */
using velnovio.Mobile.Features.Common.Base;
using velnovio.MobileShared.Resources;

namespace velnovio.Mobile.Features.BinInventory
{
    public class BinInventoryEnterBinPage : SimpleEnterBinPageBase
    {
        public BinInventoryEnterBinPage()
        {
            Title = VelnovioMobileResource.BinInventory_Name;
        }
    }
}
