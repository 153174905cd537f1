/*
 * Page for a basic stock operation's scanned items, built entirely on ScannedItemsPageBase.
 */
using velnovio.Mobile.Core.Mvvm;

namespace velnovio.Mobile.Features.Common.BasicStockOperations
{
    public class BasicStockOperationScannedItemsPage : ScannedItemsPageBase
    {
    }
}
