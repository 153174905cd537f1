/*
 * Put-to-stock page for the quantity and item-or-bin step. It passes app settings and the lazily
 * resolved authentication service to the shared base page and sets the put-to-stock title.
 */
using velnovio.Mobile.Features.Common.BasicStockOperations;
using velnovio.MobileShared.Interfaces;
using velnovio.MobileShared.Resources;
using velnovio.MobileShared.Services.Authentication;
using System;

namespace velnovio.Mobile.Features.PutToStock
{
    public class PutToStockEnterQtyAndItemOrBinPage : EnterQtyAndItemOrBinBasePage
    {
        public PutToStockEnterQtyAndItemOrBinPage(
            IAppSettings appSettings,
            Lazy<IAuthenticationService> authenticationService)
            : base(appSettings, authenticationService)
        {
            Title = VelnovioMobileResource.PutToStock;
        }
    }
}
