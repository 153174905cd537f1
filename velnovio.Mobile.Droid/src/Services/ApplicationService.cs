/*
 * Wraps Android platform calls behind IApplication, all through the application context captured
 * at construction. It installs a downloaded APK, reports the package version name, and provides an
 * "updates" folder under app-specific external storage. It also closes the app's activities and
 * returns device identifiers. For the device ID it checks the phone permission first and then
 * picks a source by Android version.
 */
using Android.Content;
using Android.Net;
using Android.OS;
using AndroidX.Core.Content;
using Java.IO;
using velnovio.MobileShared.Constants;
using velnovio.MobileShared.Interfaces;
using System;
using System.IO;
using System.Threading.Tasks;
using Application = Xamarin.Forms.Application;

namespace velnovio.Mobile.Droid.Services
{
    public class ApplicationService : IApplication
    {
        private readonly Context _context;
        public ApplicationService()
        {
            _context = Xamarin.Essentials.Platform.AppContext;
        }
        /// <summary>
        /// Returns true once the install activity has been started, not once the package is
        /// installed. Starting an activity from the application context requires NewTask, so that
        /// flag is set on both paths.
        /// </summary>
        public bool ApplyUpdate(string pathToFile)
        {
            Intent intent;
            var file = new Java.IO.File(pathToFile);
            file.SetReadable(true);
            file.SetExecutable(true);
            // From Android N onward the file is shared through a FileProvider content URI with the
            // package name plus ".fileprovider" as authority, and read permission is granted.
            // Older versions use a plain file URI and an explicit APK MIME type. SetFlags replaces
            // earlier flags, so NewTask is added afterwards on the first path.
            if (Build.VERSION.SdkInt >= BuildVersionCodes.N)
            {
                var apkUri = FileProvider.GetUriForFile(_context, _context.ApplicationContext.PackageName + ".fileprovider", file);
                intent = new Intent(Intent.ActionInstallPackage);
                intent.SetData(apkUri);
                intent.SetFlags(ActivityFlags.GrantReadUriPermission);
                intent.AddFlags(ActivityFlags.NewTask);
            }
            else
            {
                var fileUri = Android.Net.Uri.FromFile(file);
                intent = new Intent(Intent.ActionView);
                intent.SetDataAndType(fileUri, "application/vnd.android.package-archive");
                intent.SetFlags(ActivityFlags.NewTask);
            }
            try
            {
                _context.StartActivity(intent);
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        public string GetApplicationVersion()
        {
            var info = _context.PackageManager.GetPackageInfo(_context.PackageName, 0);
            return info.VersionName;
        }

        public string GetUpdatesDirectory()
        {
            // Creates the folder on first use. Later calls return the same path.
            var folder = Path.Combine(_context.GetExternalFilesDir(null).Path, "updates");
            if (!Directory.Exists(folder))
            {
                Directory.CreateDirectory(folder);
            }
            return folder;
        }

        public void CloseApplication()
        {
            Xamarin.Essentials.Platform.CurrentActivity.FinishAffinity();
        }

        /// <summary>
        /// If the permission is still denied after the request, a fresh random UUID is returned, so
        /// the result differs on every call. When it is granted, Q and later use a GUID stored in
        /// app properties, O through P use the IMEI, and older versions use DeviceId.
        /// </summary>
        public async Task<string> GetDeviceId()
        {
            var status = await Xamarin.Essentials.Permissions.CheckStatusAsync<Xamarin.Essentials.Permissions.Phone>();
            if (status != Xamarin.Essentials.PermissionStatus.Granted)
            {
                status = await Xamarin.Essentials.Permissions.RequestAsync<Xamarin.Essentials.Permissions.Phone>();
            }
            if (status == Xamarin.Essentials.PermissionStatus.Granted)
            {
                var telephony = (Android.Telephony.TelephonyManager)_context.GetSystemService(Context.TelephonyService);
                if (Build.VERSION.SdkInt >= BuildVersionCodes.Q)
                {
                    return getVelnovioMobileGuid();
                }
                else if (Build.VERSION.SdkInt >= BuildVersionCodes.O)
                {
                    return telephony.Imei;
                }
                else
                {
                    return telephony.DeviceId;
                }
            }
            else
            {
                return Java.Util.UUID.RandomUUID().ToString();
            }
        }

        public string GetDeviceName()
        {
            return $"{Build.Brand} {Build.Model}";
        }

        /// <summary>
        /// Generates the GUID on the first call and stores it under MobileConstants.UuidKey in
        /// Application.Current.Properties. Later calls return the stored value.
        /// </summary>
        private string getVelnovioMobileGuid()
        {
            var ExistingProperties = Application.Current.Properties;

            if (ExistingProperties.ContainsKey(MobileConstants.UuidKey))
            {
                return ExistingProperties[MobileConstants.UuidKey].ToString();
            }
            else
            {
                var newGuid = Guid.NewGuid();
                Application.Current.Properties[MobileConstants.UuidKey] = newGuid.ToString();
                return newGuid.ToString();
            }
        }
    }
}
