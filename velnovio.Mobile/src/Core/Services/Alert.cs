/*
 * Shows the app's confirmation, warning and number-input dialogs over whichever page is the
 * application's main page at the time of the call. Each one plays the error sound first unless the
 * caller turns it off. The Continue/Cancel and Yes/No questions resolve to true for the confirming
 * button. A warning can go to the snackbar instead of a dialog, and the number dialog is handed to
 * a platform service found through DependencyService.
 */
using System.Threading.Tasks;
using velnovio.MobileShared.Interfaces;
using velnovio.MobileShared.Interfaces.Core.Services;
using velnovio.MobileShared.Resources;
using Xamarin.Forms;

namespace velnovio.Mobile.Core.Services
{
    /// <summary>
    /// Message boxes over the current main page, with the error beep when asked.
    /// </summary>
    public class Alert : IAlert
    {
        private readonly INotificationSoundsService _notificationSoundsService;
        private readonly ISnackbar _snackbar;

        public Alert(INotificationSoundsService notificationSoundsService, ISnackbar snackbar)
        {
            _notificationSoundsService = notificationSoundsService;
            _snackbar = snackbar;
        }

        /// <summary>
        /// This is read on every call, so dialogs follow a MainPage that was swapped, for example,
        /// at login or logout.
        /// </summary>
        private static Page MainPage => Application.Current.MainPage;

        public Task<bool> ContinueCancel(string header, string content, bool beep = true, bool confirmIsDestructive = false)
        {
            Beep(beep);
            // DisplayAlert's task gives true for the accept button, here Continue, and false for
            // Cancel.
            return MainPage.DisplayAlert(header, content, VelnovioMobileResource.General_Continue, VelnovioMobileResource.General_Cancel);
        }

        public Task<bool> YesNo(string header, string content, bool beep = true, string textYes = default, string textNo = default)
        {
            Beep(beep);
            // Null button texts fall back to the resource Yes and No, so callers override only the
            // labels they pass.
            return MainPage.DisplayAlert(header, content, textYes ?? VelnovioMobileResource.General_Yes, textNo ?? VelnovioMobileResource.General_No);
        }

        public Task WarningOk(string content, bool beep = true, bool subscribeToRelayoutWhenKeyboardAppears = false, bool isSnackbar = false)
        {
            Beep(beep);
            if (isSnackbar)
            {
                // The snackbar path returns a completed task at once, while the dialog's task ends
                // only when OK is tapped.
                _snackbar.Show(content);
                return Task.CompletedTask;
            }

            return MainPage.DisplayAlert(VelnovioMobileResource.General_Warning, content, VelnovioMobileResource.General_OK);
        }

        public Task<int?> DialogWithNumberInputPositive(string title, string message, string hint, string positiveButtonText, int? value = null, int? maxValue = null, string validationMessage = null, bool beep = true)
        {
            Beep(beep);
            // The platform ICustomAlertService is looked up on each call and used without a null
            // check, so it must be registered.
            return DependencyService.Get<ICustomAlertService>().DialogWithNumberInputPositive(title, message, hint, positiveButtonText, value, maxValue, validationMessage);
        }

        /// <summary>
        /// Every dialog method calls this first, so the sound starts before the dialog appears.
        /// </summary>
        private void Beep(bool beep)
        {
            if (beep)
            {
                _notificationSoundsService.PlayError();
            }
        }
    }
}
