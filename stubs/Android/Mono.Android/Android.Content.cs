// Stands in for Mono.Android's Android.Content types: Context, Intent, IntentFilter, BroadcastReceiver, the package manager and resources.
using System;
using Android.OS;

namespace Android.Content
{
    /// <summary>
    /// Every context hands its calls on to the one application, which holds what the system holds
    /// on a device: the activities, the registered receivers and the system services.
    /// </summary>
    public abstract class Context : Java.Lang.Object
    {
        public const string InputMethodService = "input_method";
        public const string TelephonyService = "phone";

        public virtual Context ApplicationContext => Android.App.Application.Context;

        public virtual string PackageName => Host.PackageName;

        public virtual PM.PackageManager PackageManager => Host.PackageManager;

        public virtual Res.Resources Resources => Host.Resources;

        internal Android.App.Application Host => Android.App.Application.Current
            ?? throw new InvalidOperationException("Android.App.Application.Context is not set");

        public virtual Java.Lang.Object GetSystemService(string name) => Host.GetService(name);

        /// <summary>
        /// The type argument is ignored and the external root is always returned. On Android, a
        /// non-null type gives a subdirectory of that name.
        /// </summary>
        public virtual Java.IO.File GetExternalFilesDir(string type)
        {
            global::System.IO.Directory.CreateDirectory(Host.ExternalFilesDir);
            return new Java.IO.File(Host.ExternalFilesDir);
        }

        public void StartActivity(Type type)
        {
            StartActivity(new Intent(this, type));
        }

        public virtual void StartActivity(Intent intent)
        {
            Host.StartActivity(intent);
        }

        /// <summary>
        /// This always returns null. On Android, registering returns the last sticky broadcast that
        /// matches the filter, and this stub has no sticky broadcasts.
        /// </summary>
        public virtual Intent RegisterReceiver(BroadcastReceiver receiver, IntentFilter filter)
        {
            Host.RegisterReceiver(this, receiver, filter);
            return null;
        }

        /// <summary>The flags are not applied: every registered receiver gets the broadcasts its filter matches.</summary>
        public virtual Intent RegisterReceiver(BroadcastReceiver receiver, IntentFilter filter, ReceiverFlags flags)
        {
            return RegisterReceiver(receiver, filter);
        }

        public virtual void UnregisterReceiver(BroadcastReceiver receiver)
        {
            Host.UnregisterReceiver(receiver);
        }

        public virtual void SendBroadcast(Intent intent)
        {
            Host.SendBroadcast(intent);
        }
    }

    public abstract class BroadcastReceiver : Java.Lang.Object
    {
        public abstract void OnReceive(Context context, Intent intent);
    }

    public class IntentFilter : Java.Lang.Object
    {
        private readonly string _action;

        public IntentFilter(string action)
        {
            _action = action;
        }

        public bool HasAction(string action) => _action == action;
    }

    public class Intent : Java.Lang.Object
    {
        public const string ActionInstallPackage = "android.intent.action.INSTALL_PACKAGE";
        public const string ActionView = "android.intent.action.VIEW";

        private readonly Bundle _extras = new Bundle();

        public Intent()
        {
        }

        public Intent(string action)
        {
            Action = action;
        }

        public Intent(Context packageContext, Type type)
        {
            Component = type;
        }

        public string Action { get; set; }

        public Android.Net.Uri Data { get; private set; }

        /// <summary>The activity class an explicit intent starts.</summary>
        internal Type Component { get; }

        public Intent SetAction(string action)
        {
            Action = action;
            return this;
        }

        public Intent PutExtra(string name, string value)
        {
            _extras.PutString(name, value);
            return this;
        }

        public Intent PutExtra(string name, Bundle value)
        {
            _extras.PutBundle(name, value);
            return this;
        }

        public string GetStringExtra(string name) => _extras.GetString(name);

        public Bundle GetBundleExtra(string name) => _extras.GetBundle(name);

        public Intent SetData(Android.Net.Uri data)
        {
            Data = data;
            return this;
        }

        /// <summary>
        /// The MIME type is dropped and only the data is kept. On Android, the intent stores the
        /// type and uses it to choose the activity that handles it.
        /// </summary>
        public Intent SetDataAndType(Android.Net.Uri data, string type)
        {
            Data = data;
            return this;
        }

        /// <summary>
        /// Both flag methods ignore their argument and set nothing. On Android, the flags are
        /// stored on the intent and change how it is started.
        /// </summary>
        public Intent SetFlags(ActivityFlags flags) => this;

        public Intent AddFlags(ActivityFlags flags) => this;
    }

    [Flags]
    public enum ActivityFlags
    {
        GrantReadUriPermission = 0x1,
        NewTask = 0x10000000
    }

    [Flags]
    public enum ReceiverFlags
    {
        Exported = 0x2,
        NotExported = 0x4
    }

    public enum DialogButtonType
    {
        Positive = -1,
        Negative = -2
    }

    public class DialogClickEventArgs : EventArgs
    {
        public DialogClickEventArgs(int which)
        {
            Which = which;
        }

        public int Which { get; }
    }
}

namespace Android.Content.PM
{
    public enum PackageInfoFlags
    {
    }

    public class PackageInfo : Java.Lang.Object
    {
        public string VersionName { get; internal set; }
    }

    public class PackageManager : Java.Lang.Object
    {
        /// <summary>The app is the one package installed; its version is 1.0.</summary>
        public PackageInfo GetPackageInfo(string packageName, PackageInfoFlags flags) => new PackageInfo { VersionName = "1.0" };
    }
}

namespace Android.Content.Res
{
    using System.IO;
    using System.Linq;
    using System.Reflection;

    /// <summary>
    /// Resources come with the app: the app assembly's generated Resource class gives each id its
    /// type and name, and the files are embedded in that assembly as res/&lt;type&gt;/&lt;name&gt;.&lt;ext&gt;.
    /// </summary>
    public class Resources : Java.Lang.Object
    {
        internal Assembly AppAssembly { get; set; }

        private Type ResourceClass => AppAssembly?.GetTypes().FirstOrDefault(t => t.Name == "Resource" && !t.IsNested);

        /// <summary>The type ("layout", "id", ...) and name the app's Resource class gives an id.</summary>
        internal (string Type, string Name) GetEntry(int id)
        {
            foreach (var nested in ResourceClass?.GetNestedTypes() ?? Type.EmptyTypes)
            {
                foreach (var field in nested.GetFields(BindingFlags.Public | BindingFlags.Static))
                {
                    if (field.IsLiteral && field.FieldType == typeof(int) && (int)field.GetRawConstantValue() == id)
                    {
                        return (nested.Name.ToLowerInvariant(), field.Name);
                    }
                }
            }
            throw new NotFoundException("Resource ID #0x" + id.ToString("x"));
        }

        internal int GetIdentifier(string name, string type)
        {
            var nested = ResourceClass?.GetNestedTypes().FirstOrDefault(t => t.Name.ToLowerInvariant() == type);
            var field = nested?.GetField(name, BindingFlags.Public | BindingFlags.Static);
            return field == null ? 0 : (int)field.GetRawConstantValue();
        }

        /// <summary>Opens the file of a layout, drawable or raw resource.</summary>
        internal Stream Open(int id)
        {
            var (type, name) = GetEntry(id);
            var prefix = "res/" + type + "/" + name + ".";
            var file = AppAssembly.GetManifestResourceNames().FirstOrDefault(n => n.StartsWith(prefix, StringComparison.Ordinal));
            if (file == null)
            {
                throw new NotFoundException("File res/" + type + "/" + name + " from resource ID #0x" + id.ToString("x"));
            }
            return AppAssembly.GetManifestResourceStream(file);
        }

        public class Theme : Java.Lang.Object
        {
        }

        public class NotFoundException : Java.Lang.Exception
        {
            public NotFoundException(string message) : base(message)
            {
            }
        }
    }
}

namespace Android.Net
{
    public abstract class Uri : Java.Lang.Object
    {
        public static Uri FromFile(Java.IO.File file) => new StringUri("file://" + file.Path);

        internal static Uri Parse(string uri) => new StringUri(uri);

        private sealed class StringUri : Uri
        {
            private readonly string _uri;

            public StringUri(string uri)
            {
                _uri = uri;
            }

            public override string ToString() => _uri;
        }
    }
}
