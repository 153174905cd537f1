/*
 * Sets the relocate title on the shared batch-management data entry page.
 */
using velnovio.MobileShared.Resources;
using velnovio.Mobile.Features.Common.BasicStockOperations;

namespace velnovio.Mobile.Features.Relocate
{
    public class RelocateEnterBatchManagementDataPage : EnterBatchManagementDataBasePage
    {
        public RelocateEnterBatchManagementDataPage()
        {
            Title = VelnovioMobileResource.Relocate_Name;
        }
    }
}
