/*
 * Take-from-stock quantity and item-or-bin page: the app settings and the lazy authentication
 * service pass through to the shared base page, and only the title is set here.
 */
using velnovio.Mobile.Features.Common.BasicStockOperations;
using velnovio.MobileShared.Interfaces;
using velnovio.MobileShared.Resources;
using velnovio.MobileShared.Services.Authentication;
using System;

namespace velnovio.Mobile.Features.TakeFromStock
{
    public class TakeFromStockEnterQtyAndItemOrBinPage : EnterQtyAndItemOrBinBasePage
    {
        public TakeFromStockEnterQtyAndItemOrBinPage(
            IAppSettings appSettings,
            Lazy<IAuthenticationService> authenticationService)
            : base(appSettings, authenticationService)
        {
            Title = VelnovioMobileResource.TakeFromStock;
        }
    }
}
