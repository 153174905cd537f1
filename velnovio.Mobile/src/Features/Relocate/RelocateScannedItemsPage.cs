/*
 * Relocate page for the scanned items list, adding nothing to the shared base page.
 */
using velnovio.Mobile.Core.Mvvm;

namespace velnovio.Mobile.Features.Relocate
{
    public class RelocateScannedItemsPage : ScannedItemsPageBase
    {
        public RelocateScannedItemsPage()
        {
        }
    }
}
