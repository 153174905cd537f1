/*
 * Launcher activity that immediately starts MainActivity. NoHistory keeps it off the back stack.
 */
using Android.Util;
using Android.App;
using Android.Content;
using Android.OS;

namespace velnovio.Mobile.Droid
{
    [Activity(Theme="@style/Theme.Splash", MainLauncher = true, NoHistory = true,
        WindowSoftInputMode = Android.Views.SoftInput.AdjustResize, Icon = "@drawable/icon")]
    public class SplashActivity : Activity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            StartActivity(typeof(MainActivity));
        }
    }
}
