/*
 * Shows Material snackbars over the content view of a static activity. The last snackbar is kept
 * so Hide can dismiss it. Init stores the activity, and each Show overload builds its snackbar
 * through Make and shows it. Before Init, Make returns null and nothing is shown.
 */
using Android.App;
using Google.Android.Material.Snackbar;
using Android.Views;
using Android.Widget;
using velnovio.Mobile.Droid.Renders;
using velnovio.MobileShared.Enums;
using static Android.Icu.Text.CaseMap;
using Xamarin.Forms;
using static Android.Provider.ContactsContract.CommonDataKinds;
using velnovio.MobileShared.Interfaces;

namespace velnovio.Mobile.Droid.Services
{
    public class SnackbarService : ISnackbar
    {
        /// <summary>
        /// Static, so one Init call sets up every instance of this service.
        /// </summary>
        private static Activity _activity;
        private static Snackbar _snackbar;

        /// <summary>
        /// Must be called before Show; until then every Show call silently does nothing.
        /// </summary>
        public static void Init(Activity activity)
        {
            _activity = activity;
        }

        public void Show(string content)
        {
            Make(content, Snackbar.LengthLong)?.Show();
        }

        public void Show(string content, SnackbarDurationEnum duration)
        {
            // The enum's numeric value is passed unchanged as the Snackbar duration.
            Make(content, (int)duration)?.Show();
        }

        public void ShowWithCustomDuration(string content, int duration)
        {
            // The Snackbar library treats a positive duration as milliseconds.
            Make(content, duration)?.Show();
        }

        public void Hide()
        {
            // Does nothing if no snackbar has been made yet.
            _snackbar?.Dismiss();
        }

        private Snackbar Make(string content, int duration)
        {
            if(_activity == null)
            {
                return null;
            }
            // Only the last snackbar is kept, so Hide dismisses the most recent one only.
            _snackbar = Snackbar.Make(_activity.FindViewById(global::Android.Resource.Id.Content), content, duration);
            return _snackbar;
        }
    }
}
