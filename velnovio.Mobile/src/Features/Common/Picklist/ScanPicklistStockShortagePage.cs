/*
 * Stock shortage list page for scanned picklists; built entirely on StockShortageListBasePage.
 */
using velnovio.Mobile.Core.Mvvm;
using velnovio.Mobile.Features.Common.BasicStockOperations;

namespace velnovio.Mobile.Features.Common.Picklist
{
    public class ScanPicklistStockShortagePage : StockShortageListBasePage
    {
        public ScanPicklistStockShortagePage() : base()
        {
        }
    }
}
