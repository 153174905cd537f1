/*
 * FreshMvvm page model base that builds its ICoreMobileServices from the factory, passing itself,
 * and on each appearance of its view updates the licensing last-activity record and sends an
 * analytics view event.
 */
using System;
using FreshMvvm;
using velnovio.Mobile.Interfaces.Core.Services;
using velnovio.MobileShared.Core.Licensing;
using velnovio.MobileShared.Services.Analytics.Interfaces;
using Unity;

namespace velnovio.Mobile.Core.Mvvm
{
    public class VelnovioMobileViewModelBase : FreshBasePageModel
    {
        public ICoreMobileServices Core { get; }

        /// <summary>
        /// Unity sets these injected properties only after the constructor returns, so they cannot
        /// be used inside it or by the factory's Create call.
        /// </summary>
        [Dependency]
        public ILicensingService LicensingService { get; set; }

        [Dependency]
        public IAnalyticsService AnalyticsService { get; set; }

        public VelnovioMobileViewModelBase(ICoreMobileServicesFactory coreFactory)
        {
            Core = coreFactory.Create(this);
        }

        protected override void ViewIsAppearing(object sender, EventArgs e)
        {
            base.ViewIsAppearing(sender, e);

            LicensingService.TryUpdateLastActivity(false);

            AnalyticsService.SendView();
        }
    }
}
