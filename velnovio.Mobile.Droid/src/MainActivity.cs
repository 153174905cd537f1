using Android.App;
using Android.OS;
using PendoSDKXamarin;
using velnovio.Mobile.Droid.Services;
using velnovio.MobileShared.Constants;
using velnovio.MobileShared.Interfaces;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

namespace velnovio.Mobile.Droid
{
    /// <summary>
    /// Hosts the Forms app. The platform services are registered before LoadApplication, because
    /// App resolves some of them while it is built. Scans of the hardware scanner arrive as
    /// DataWedge broadcasts while the activity is in the foreground and go on as the Zebra message
    /// the focused AdvancedEntry takes.
    /// </summary>
    [Activity(Icon = "@drawable/icon", WindowSoftInputMode = Android.Views.SoftInput.AdjustResize)]
    public class MainActivity : FormsAppCompatActivity
    {
        private DataWedgeService _dataWedgeService;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            Xamarin.Essentials.Platform.Init(this, savedInstanceState);
            Forms.Init(this, savedInstanceState);
            GARVEVEX.Foundation.Camera.Scanner.Droid.Platform.Init();
            SnackbarService.Init(this);

            _dataWedgeService = new DataWedgeService();
            _dataWedgeService.ScanDataReceived += OnScanDataReceived;
            _dataWedgeService.ConfigureDataWedgeByIntent(GetType().FullName);

            DependencyService.Register<ILocalize, LocalizeService>();
            DependencyService.Register<IApplication, ApplicationService>();
            DependencyService.Register<ISnackbar, SnackbarService>();
            DependencyService.Register<INotificationSoundsService, NotificationSoundsService>();
            DependencyService.Register<ICustomAlertService, CustomAlertService>();
            DependencyService.RegisterSingleton<IDataWedgeService>(_dataWedgeService);
            DependencyService.Register<UnifiedStorage.IFileSystem, UnifiedStorage.FileSystem>();
            DependencyService.Register<IPendoInterface, PendoInterface>();

            LoadApplication(new App());
        }

        protected override void OnResume()
        {
            base.OnResume();
            _dataWedgeService.StartListening();
        }

        protected override void OnPause()
        {
            _dataWedgeService.StopListening();
            base.OnPause();
        }

        private void OnScanDataReceived(object sender, string data)
        {
            MessagingCenter.Send<MainActivity, string>(this, MessageConsts.Barcode.ZebraBarcodeScannedIntent, data);
        }
    }
}
