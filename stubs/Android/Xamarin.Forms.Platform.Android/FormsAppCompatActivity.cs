// Stands in for Xamarin.Forms.Platform.Android's FormsAppCompatActivity: it shows a Forms application and passes the activity's lifecycle on to it.
using Android.OS;
using AndroidX.Lifecycle;

namespace Xamarin.Forms.Platform.Android
{
    public class FormsAppCompatActivity : global::Android.App.Activity, ILifecycleOwner
    {
        private Application _application;
        private PageHost _host;
        private bool _created;
        private bool _stopped;

        protected void LoadApplication(Application application)
        {
            _application = application;
            Application.SetCurrentApplication(application);
            _host = new PageHost(this, application);
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            _created = true;
        }

        /// <summary>The first start starts the application; a start after a stop resumes it.</summary>
        protected override void OnStart()
        {
            base.OnStart();
            if (_created)
            {
                _created = false;
                _application?.SendStart();
            }
            else if (_stopped)
            {
                _application?.SendResume();
            }
            _stopped = false;
        }

        protected override void OnStop()
        {
            base.OnStop();
            _stopped = true;
            _application?.SendSleep();
        }

        protected override void OnDestroy()
        {
            _host?.Dispose();
            base.OnDestroy();
        }

        /// <summary>Back goes to the shown Forms page first; only when it does not use it does the activity finish.</summary>
        public override void OnBackPressed()
        {
            if (_host == null || !_host.HandleBackPressed())
            {
                base.OnBackPressed();
            }
        }
    }
}
