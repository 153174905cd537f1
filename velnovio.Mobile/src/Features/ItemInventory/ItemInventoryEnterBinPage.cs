/*
 * A page for the inventory bin-entry step that only sets its title.
 */
using velnovio.Mobile.Features.Common.Base;
using velnovio.MobileShared.Resources;

namespace velnovio.Mobile.Features.ItemInventory;

public class ItemInventoryEnterBinPage : SimpleEnterBinPageBase
{
  public ItemInventoryEnterBinPage()
  {
    Title = VelnovioMobileResource.Inventory_Name;
  }
}
