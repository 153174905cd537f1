/*
 * Put-to-stock page for entering batch data together with a serial number. It reuses the shared
 * base page, passes the settings service through, and sets the put-to-stock title.
 */
using velnovio.Mobile.Features.Common.BasicStockOperations;
using velnovio.MobileShared.Resources;
using velnovio.MobileShared.Services.VelnovioSettings;

namespace velnovio.Mobile.Features.PutToStock
{
    public class PutToStockEnterBatchManagementAndSerialPage : EnterBatchManagementAndSerialBasePage
    {
        public PutToStockEnterBatchManagementAndSerialPage(IVelnovioSettingsService settingsService)
            : base(settingsService)
        {
            Title = VelnovioMobileResource.PutToStock;
        }
    }
}
