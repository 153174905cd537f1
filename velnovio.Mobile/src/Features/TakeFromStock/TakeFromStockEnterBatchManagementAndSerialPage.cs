/*
 * Take-from-stock batch and serial page; the shared base page builds it, and only the title is set
 * here.
 */
using velnovio.MobileShared.Services.VelnovioSettings;
using velnovio.Mobile.Features.Common.BasicStockOperations;
using velnovio.MobileShared.Resources;

namespace velnovio.Mobile.Features.TakeFromStock
{
    public class TakeFromStockEnterBatchManagementAndSerialPage : EnterBatchManagementAndSerialBasePage
    {
        /// <summary>
        /// The settings service passes straight to the base page.
        /// </summary>
        public TakeFromStockEnterBatchManagementAndSerialPage(IVelnovioSettingsService settingsService)
            : base(settingsService)
        {
            Title = VelnovioMobileResource.TakeFromStock;
        }
    }
}
