/*
 * Page with no content of its own; it relies on ScanInHistoryPageBase.
 */
using velnovio.Mobile.Features.Common.Base;

namespace velnovio.Mobile.Features.Common.Picklist
{
    public class ScanInHistoryPage: ScanInHistoryPageBase
    {
        public ScanInHistoryPage()
        {
        }
    }
}
