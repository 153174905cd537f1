/*
 * Page that lists the items scanned during a bin inventory.
 */
using velnovio.Mobile.Core.Mvvm;

namespace velnovio.Mobile.Features.BinInventory {
    public class BinInventoryScannedItemsPage : ScannedItemsPageBase { }
}
