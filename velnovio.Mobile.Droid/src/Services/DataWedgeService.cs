/*
 * Receives DataWedge scan broadcasts and configures a DataWedge profile so that scans arrive as
 * those broadcasts. ConfigureDataWedgeByIntent sends four configuration broadcasts in order.
 * StartListening registers this receiver for the custom action. OnReceive raises ScanDataReceived
 * for non-empty data that comes from the scanner. The nested DataWedgeConfig builds the Bundle
 * payloads. Each payload targets the same profile name and uses create-if-missing mode.
 */
using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Nfc;
using Android.OS;
using Android.Util;
using Java.Net;
using velnovio.MobileShared.Interfaces;
using Application = Android.App.Application;

namespace velnovio.Mobile.Droid.Services
{
    public class DataWedgeService : BroadcastReceiver, IDataWedgeService
    {
        /// <summary>
        /// This must match the intent_action set by ConfigureIntentOutput, or no scans reach
        /// OnReceive.
        /// </summary>
        private const string IntentAction = "com.velnovio.mobile.zebra_scan";
        private const string DataStringTag = "com.symbol.datawedge.data_string";
        private const string SourceTag = "com.symbol.datawedge.source";

        public event EventHandler<string> ScanDataReceived;

        public void StartListening()
        {
            var filter = new IntentFilter(IntentAction);

            // Above Tiramisu the receiver is registered with the Exported flag so that broadcasts
            // from another app can reach it. Older versions use the overload without flags.
            if (Build.VERSION.SdkInt > BuildVersionCodes.Tiramisu)
            {
                Application.Context.RegisterReceiver(this, filter, ReceiverFlags.Exported);
            }
            else
            {
                Application.Context.RegisterReceiver(this, filter);
            }
        }

        /// <summary>
        /// Android throws if the receiver is not registered, so this is meant to follow
        /// StartListening.
        /// </summary>
        public void StopListening()
        {
            Application.Context.UnregisterReceiver(this);
        }

        public void ConfigureDataWedgeByIntent(string activityName)
        {
            var profileName = "VelnovioWedgeProfile";
            var packageName = "com.velnovio.mobile";
            var intentAction = IntentAction;
            var isKeystrokeEnabled = false;
            var isIntentOutputEnabled = true;
            // The order is create the profile, bind the barcode plugin to this package and
            // activity, route output to the broadcast action, then turn off keystroke output so
            // scans are not also typed into the focused field.
            DataWedgeConfig.CreateEmptyProfile(Application.Context, profileName);
            DataWedgeConfig.ConfigureMainBarcodeProperties(Application.Context, profileName, packageName, activityName);
            DataWedgeConfig.ConfigureIntentOutput(Application.Context, profileName, intentAction, isIntentOutputEnabled);
            DataWedgeConfig.ConfigureKeystroke(Application.Context, profileName, isKeystrokeEnabled);
        }

        public override void OnReceive(Context context, Intent intent)
        {
            if (!intent.Action.Equals(IntentAction))
            {
                return;
            }

            string source = intent.GetStringExtra(SourceTag);
            string barcodeData = intent.GetStringExtra(DataStringTag);

            // Scans from other sources, a missing data extra, and empty strings are ignored.
            if (source == "scanner" && barcodeData?.Length > 0)
            {
                ScanDataReceived?.Invoke(this, barcodeData);
            }
        }

        private static class DataWedgeConfig
        {
            public static void CreateEmptyProfile(Context context, string profileName)
            {
                var intent = new Intent();
                intent.SetAction("com.symbol.datawedge.api.ACTION");
                intent.PutExtra("com.symbol.datawedge.api.CREATE_PROFILE", profileName);
                context.SendBroadcast(intent);
            }

            public static void ConfigureMainBarcodeProperties(Context context, string profileName, string packageName, string activityName)
            {
                Bundle profileConfig = CreateMainBundle(profileName);

                // Configure barcode plugin.
                Bundle barcodeConfig = new Bundle();
                barcodeConfig.PutString("PLUGIN_NAME", "BARCODE");
                // RESET_CONFIG is "false" in every plugin bundle, so each call changes only the
                // listed parameters. It does not reset the plugin's other settings.
                barcodeConfig.PutString("RESET_CONFIG", "false");
                Bundle barcodeProps = new Bundle();
                barcodeProps.PutString("scanner_selection", "auto");
                barcodeProps.PutString("scanner_input_enabled", "true");
                barcodeConfig.PutBundle("PARAM_LIST", barcodeProps);

                // Set parameters back to profile.
                profileConfig.PutBundle("PLUGIN_CONFIG", barcodeConfig);

                // Associate the profile with the app's package and activity.
                Bundle appConfig = new Bundle();
                appConfig.PutString("PACKAGE_NAME", packageName);
                appConfig.PutStringArray("ACTIVITY_LIST", new[] { activityName });
                // ACTIVITY_LIST holds only the given activity, so the profile is tied to that one
                // activity of the package.
                profileConfig.PutParcelableArray("APP_LIST", new IParcelable[] { appConfig });

                SendDataWedgeIntentWithExtra(context, profileConfig);
            }

            public static void ConfigureIntentOutput(Context context, string profileName, string intentAction, bool isIntentOutputEnabled)
            {
                Bundle intentProps = new Bundle();
                // Booleans are sent as lowercase strings such as "true" because these parameters
                // are string values, not bool extras.
                intentProps.PutString("intent_output_enabled", isIntentOutputEnabled.ToString().ToLowerInvariant());
                intentProps.PutString("intent_action", intentAction);
                // Broadcast delivery is chosen because this class receives scans as a
                // BroadcastReceiver.
                intentProps.PutInt("intent_delivery", (int)IntentDelivery.Broadcast);

                Bundle intentConfig = new Bundle();
                intentConfig.PutString("PLUGIN_NAME", "INTENT");
                intentConfig.PutString("RESET_CONFIG", "false");
                intentConfig.PutBundle("PARAM_LIST", intentProps);

                // Configure the created profile.
                Bundle profileConfig = CreateMainBundle(profileName);
                profileConfig.PutBundle("PLUGIN_CONFIG", intentConfig);

                SendDataWedgeIntentWithExtra(context, profileConfig);
            }

            public static void ConfigureKeystroke(Context context, string profileName, bool isKeystrokeEnabled)
            {
                Bundle keystrokeProps = new Bundle();
                keystrokeProps.PutString("keystroke_output_enabled", isKeystrokeEnabled.ToString().ToLowerInvariant());

                Bundle keystrokeConfig = new Bundle();
                keystrokeConfig.PutString("PLUGIN_NAME", "KEYSTROKE");
                keystrokeConfig.PutString("RESET_CONFIG", "false");
                keystrokeConfig.PutBundle("PARAM_LIST", keystrokeProps);

                // Configure the created profile.
                Bundle profileConfig = CreateMainBundle(profileName);
                profileConfig.PutBundle("PLUGIN_CONFIG", keystrokeConfig);

                SendDataWedgeIntentWithExtra(context, profileConfig);
            }

            /// <summary>
            /// Every SET_CONFIG payload starts from this bundle. With CREATE_IF_NOT_EXIST, each
            /// call still works if the profile does not yet exist.
            /// </summary>
            private static Bundle CreateMainBundle(string profileName)
            {
                Bundle bundle = new Bundle();
                bundle.PutString("PROFILE_NAME", profileName);
                bundle.PutString("PROFILE_ENABLED", "true"); // Seems these are all strings
                bundle.PutString("CONFIG_MODE", ConfigMode.CreateIfNotExist); // Create profile if it does not exist
                
                return bundle;
            }

            private static void SendDataWedgeIntentWithExtra(Context context, Bundle bundle)
            {
                Intent i = new Intent();
                i.SetAction("com.symbol.datawedge.api.ACTION");
                i.PutExtra("com.symbol.datawedge.api.SET_CONFIG", bundle);
                context.SendBroadcast(i);
            }

            private static class ConfigMode
            {
                public const string CreateIfNotExist = "CREATE_IF_NOT_EXIST";
            }

            private enum IntentDelivery
            {
                // https://techdocs.zebra.com/datawedge/latest/guide/settings/#intent-delivery
                StartActivity = 0,
                StartService = 1,
                Broadcast = 2
            }
        }
    }
}
