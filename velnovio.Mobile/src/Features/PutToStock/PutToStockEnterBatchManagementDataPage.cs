/*
 * Put-to-stock variant of the shared batch data entry page; it only sets the page title to the
 * put-to-stock text.
 */
using velnovio.Mobile.Features.Common.BasicStockOperations;
using velnovio.MobileShared.Resources;

namespace velnovio.Mobile.Features.PutToStock
{
    public class PutToStockEnterBatchManagementDataPage : EnterBatchManagementDataBasePage
    {
        public PutToStockEnterBatchManagementDataPage()
        {
            Title = VelnovioMobileResource.PutToStock;
        }
    }
}
