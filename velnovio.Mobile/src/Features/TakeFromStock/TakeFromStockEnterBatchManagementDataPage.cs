/*
 * Take-from-stock batch data page; the shared base page builds it, and only the title is set here.
 */
using velnovio.Mobile.Features.Common.BasicStockOperations;
using velnovio.MobileShared.Resources;

namespace velnovio.Mobile.Features.TakeFromStock
{
    public class TakeFromStockEnterBatchManagementDataPage : EnterBatchManagementDataBasePage
    {
        public TakeFromStockEnterBatchManagementDataPage()
        {
            Title = VelnovioMobileResource.TakeFromStock;
        }
    }
}
