/*
 * Bundles, for one page model, a navigation helper tied to that page model together with the
 * alert, snackbar and sound services that all page models share. The shared services arrive once
 * through the constructor. Each Create call builds a new bundle with a new FresherNavigation over
 * the given page model.
 */
using FreshMvvm;
using velnovio.Mobile.Interfaces.Core.Services;
using velnovio.MobileShared.Interfaces;
using velnovio.MobileShared.Interfaces.Core.Services;

namespace velnovio.Mobile.Core.Services
{
    /// <summary>
    /// Gives each page model its navigation and the app's alert, snackbar and sound services.
    /// </summary>
    public class CoreMobileServicesFactory : ICoreMobileServicesFactory
    {
        private readonly IAlert _alerts;
        private readonly ISnackbar _snackbar;
        private readonly INotificationSoundsService _notificationSoundsService;

        public CoreMobileServicesFactory(IAlert alerts, ISnackbar snackbar, INotificationSoundsService notificationSoundsService)
        {
            _alerts = alerts;
            _snackbar = snackbar;
            _notificationSoundsService = notificationSoundsService;
        }

        /// <summary>
        /// Navigation has to be built per page model, because FresherNavigation works on the stack
        /// of that model's current page. The other three services are the same instances for every
        /// caller.
        /// </summary>
        public ICoreMobileServices Create(FreshBasePageModel viewModel)
        {
            return new CoreMobileServices(new FresherNavigation(viewModel), _alerts, _snackbar, _notificationSoundsService);
        }

        /// <summary>
        /// It is private and get-only, so callers see it only as ICoreMobileServices and cannot
        /// swap a service after Create.
        /// </summary>
        private class CoreMobileServices : ICoreMobileServices
        {
            public CoreMobileServices(IFresherNavigation navigation, IAlert alerts, ISnackbar snackbar, INotificationSoundsService notificationSoundsService)
            {
                Navigation = navigation;
                Alerts = alerts;
                Snackbar = snackbar;
                NotificationSoundsService = notificationSoundsService;
            }

            public IFresherNavigation Navigation { get; }
            public IAlert Alerts { get; }
            public ISnackbar Snackbar { get; }
            public INotificationSoundsService NotificationSoundsService { get; }
        }
    }
}
