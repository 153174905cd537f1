// Stands in for Xamarin.Essentials Platform (Android build): the app context and the current activity.
using Android.App;
using Android.Content;
using Android.OS;

namespace Xamarin.Essentials
{
    public static class Platform
    {
        private static bool _initialized;

        public static Context AppContext => Application.Context;

        /// <summary>The activity on top of the task, followed from Init on.</summary>
        public static Activity CurrentActivity => _initialized ? (Application.Context as Application)?.TopActivity : null;

        public static void Init(Activity activity, Bundle bundle)
        {
            _initialized = true;
        }
    }
}
