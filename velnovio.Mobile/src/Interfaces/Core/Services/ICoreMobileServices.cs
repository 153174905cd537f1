/*
 * Gathers the navigation, alert, snackbar and notification sound services that a view model uses
 * into one object.
 */
using velnovio.MobileShared.Interfaces.Core.Services;

namespace velnovio.Mobile.Interfaces.Core.Services
{
    public interface ICoreMobileServices
    {
        IFresherNavigation Navigation { get; }
        IAlert Alerts { get; }
        velnovio.MobileShared.Interfaces.ISnackbar Snackbar { get; }
        velnovio.MobileShared.Interfaces.INotificationSoundsService NotificationSoundsService { get; }
    }
}
