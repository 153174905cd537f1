// The device's host part: it starts an app on the Android stand-in, runs work on its main thread,
// tells when the app is idle, and plays the DataWedge scanner service.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using Android.App;
using Android.Content;
using Android.OS;
using AApplication = Android.App.Application;

namespace AndroidDevice
{
    /// <summary>
    /// A handheld running one app. <see cref="Start"/> launches the activity marked MainLauncher,
    /// as the launcher does; the app then runs on the device's main thread.
    /// </summary>
    public sealed class Handheld : IDisposable
    {
        private readonly AApplication _app;
        private readonly List<Exception> _errors = new List<Exception>();
        private readonly int _soundsAtStart;
        private readonly int _snackbarsAtStart;
        private readonly Dictionary<string, string> _scanActions = new Dictionary<string, string>();
        private string _appProfile;

        private Handheld(Assembly appAssembly, string dataDir, string packageName)
        {
            HttpRequests.Listen();
            DataDir = dataDir;
            _app = new AApplication(packageName, appAssembly, dataDir);
            AApplication.Context = _app;
            Xamarin.Essentials.Preferences.StorageFolder = Path.Combine(dataDir, "shared_prefs");
            _soundsAtStart = Android.Media.SoundPool.Played.Count;
            _snackbarsAtStart = Google.Android.Material.Snackbar.Snackbar.Shown.Count;
            Looper.MainLooper.UnhandledException += OnUnhandledException;
            _app.BroadcastSent += OnBroadcastSent;
        }

        /// <summary>Where the app keeps its data (preferences, files); it outlives the app when given.</summary>
        public string DataDir { get; }

        /// <summary>Exceptions that reached the main thread's loop; on a device the app would have crashed.</summary>
        public IReadOnlyList<Exception> Errors
        {
            get
            {
                lock (_errors)
                {
                    return _errors.ToList();
                }
            }
        }

        /// <summary>Sounds played since the start, as "raw/success", "raw/error" or "tone/SupError".</summary>
        public IReadOnlyList<string> Sounds
        {
            get
            {
                lock (Android.Media.SoundPool.Played)
                {
                    return Android.Media.SoundPool.Played.Skip(_soundsAtStart).ToList();
                }
            }
        }

        /// <summary>Texts of the snackbars shown since the start.</summary>
        public IReadOnlyList<string> Snackbars
        {
            get
            {
                lock (Google.Android.Material.Snackbar.Snackbar.Shown)
                {
                    return Google.Android.Material.Snackbar.Snackbar.Shown.Skip(_snackbarsAtStart).Select(s => s.Text).ToList();
                }
            }
        }

        /// <summary>Broadcasts the app sent (such as its DataWedge configuration).</summary>
        public IReadOnlyList<Intent> Broadcasts
        {
            get
            {
                lock (_app.SentBroadcasts)
                {
                    return _app.SentBroadcasts.ToList();
                }
            }
        }

        /// <summary>Intents the app started for other apps (the package installer, a viewer).</summary>
        public IReadOnlyList<Intent> StartedIntents
        {
            get
            {
                lock (_app.StartedIntents)
                {
                    return _app.StartedIntents.ToList();
                }
            }
        }

        /// <summary>
        /// Starts the app in appAssembly: its MainLauncher activity is created and resumed, then
        /// the call waits until the app is idle. dataDir (default: a new temporary folder) keeps
        /// its preferences and files.
        /// </summary>
        public static Handheld Start(Assembly appAssembly, string dataDir = null, string packageName = "com.velnovio.mobile")
        {
            var launcher = appAssembly.GetTypes().FirstOrDefault(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true)
                ?? throw new InvalidOperationException("No activity with MainLauncher = true in " + appAssembly.GetName().Name);
            dataDir = dataDir ?? Path.Combine(Path.GetTempPath(), "handheld-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dataDir);
            var handheld = new Handheld(appAssembly, dataDir, packageName);
            handheld.RunOnUiThread(() => handheld._app.StartActivity(launcher));
            handheld.WaitForIdle();
            return handheld;
        }

        /// <summary>Runs the action on the main thread and waits for it; its exception comes to the caller.</summary>
        public void RunOnUiThread(Action action) => Looper.MainLooper.Send(action);

        public T RunOnUiThread<T>(Func<T> func)
        {
            T result = default(T);
            Looper.MainLooper.Send(() => result = func());
            return result;
        }

        /// <summary>
        /// Waits until the app has nothing left to do: no message due on the main thread, no HTTP
        /// request under way, and no async work started on the main thread still running, unless
        /// it waits for the user (an open dialog or popup, or nothing at all has happened for a second).
        /// Then it waits for a short quiet time. False when the timeout comes first.
        /// </summary>
        public bool WaitForIdle(TimeSpan? timeout = null)
        {
            var looper = Looper.MainLooper;
            var quiet = TimeSpan.FromMilliseconds(100);
            var userWait = TimeSpan.FromSeconds(1);
            var clock = Stopwatch.StartNew();
            var limit = timeout ?? TimeSpan.FromSeconds(30);
            while (clock.Elapsed < limit)
            {
                var since = looper.SinceLastActivity;
                bool busy = looper.HasWork
                    || HttpRequests.InFlight > 0
                    || (looper.PendingOperations > _app.Dialogs.Count + Xamarin.CommunityToolkit.UI.Views.PopupHost.Shown.Count && since < userWait);
                if (!busy && since >= quiet)
                {
                    return true;
                }
                Thread.Sleep(10);
            }
            return false;
        }

        /// <summary>
        /// A scan: sent the way the app configured DataWedge, as a broadcast of its intent action
        /// with the data and source extras (MainActivity configures it as it starts).
        /// </summary>
        public void Scan(string barcode)
        {
            RunOnUiThread(() =>
            {
                if (_appProfile != null && _scanActions.TryGetValue(_appProfile, out var scanAction) && scanAction != null)
                {
                    _app.SendBroadcast(new Intent(scanAction)
                        .PutExtra("com.symbol.datawedge.source", "scanner")
                        .PutExtra("com.symbol.datawedge.data_string", barcode));
                }
            });
        }

        /// <summary>
        /// The camera sees a grey image (one byte a pixel, rows of width bytes): the bound image
        /// analysis gets it as a frame. False when no analysis is bound or the last frame is still open.
        /// </summary>
        public bool ShowToCamera(byte[] pixels, int width, int height)
        {
            return AndroidX.Camera.Lifecycle.ProcessCameraProvider.BoundAnalyses.Any(a => a.Deliver(pixels, width, height));
        }

        /// <summary>What the screen shows now.</summary>
        public string Show() => RunOnUiThread(Screen.Render);

        /// <summary>The page the user looks at: the open flyout menu, else the innermost shown page; null before one is shown.</summary>
        public Xamarin.Forms.Page CurrentPage => RunOnUiThread(Screen.ContentPage);

        /// <summary>
        /// Runs one device command (see <see cref="CommandLoop"/>) and waits until the app is idle;
        /// a command the screen cannot take (no such target, no focused field) throws ArgumentException.
        /// </summary>
        public void Execute(string command)
        {
            var refused = new StringWriter();
            new CommandLoop(this, TextReader.Null, refused).Execute(command);
            if (refused.ToString().Length > 0)
            {
                throw new ArgumentException(refused.ToString().Trim());
            }
        }

        /// <summary>Closes the app and ends its process: what it still had shown or queued goes with it.</summary>
        public void Dispose()
        {
            try
            {
                RunOnUiThread(() =>
                {
                    foreach (var dialog in _app.Dialogs.ToArray())
                    {
                        dialog.Dismiss();
                    }
                    _app.TopActivity?.FinishAffinity();
                });
                WaitForIdle(TimeSpan.FromSeconds(5));
                RunOnUiThread(() =>
                {
                    Looper.MainLooper.EndProcess();
                    foreach (var popup in Xamarin.CommunityToolkit.UI.Views.PopupHost.Shown)
                    {
                        popup.Dismiss(null);
                    }
                    Google.Android.Material.Snackbar.Snackbar.Current?.Dismiss();
                });
            }
            finally
            {
                Looper.MainLooper.UnhandledException -= OnUnhandledException;
                _app.BroadcastSent -= OnBroadcastSent;
            }
        }

        private void OnUnhandledException(Exception ex)
        {
            lock (_errors)
            {
                _errors.Add(ex);
            }
        }

        /// <summary>
        /// DataWedge reads the app's SET_CONFIG broadcasts: a profile whose APP_LIST names the app's
        /// package serves the app, and that profile's enabled INTENT plugin gives the scan action.
        /// </summary>
        private void OnBroadcastSent(Intent intent)
        {
            if (intent.Action != "com.symbol.datawedge.api.ACTION")
            {
                return;
            }
            var config = intent.GetBundleExtra("com.symbol.datawedge.api.SET_CONFIG");
            var profile = config?.GetString("PROFILE_NAME");
            if (config?.GetParcelableArray("APP_LIST")?.OfType<Bundle>().Any(app => app.GetString("PACKAGE_NAME") == _app.PackageName) == true)
            {
                _appProfile = profile;
            }
            var plugin = config?.GetBundle("PLUGIN_CONFIG");
            var parameters = plugin?.GetBundle("PARAM_LIST");
            if (plugin?.GetString("PLUGIN_NAME") == "INTENT" && parameters != null)
            {
                _scanActions[profile] = parameters.GetString("intent_output_enabled") == "true" && parameters.GetInt("intent_delivery") == 2
                    ? parameters.GetString("intent_action")
                    : null;
            }
        }

        /// <summary>Counts the HTTP requests under way in the process, from the HTTP client's diagnostic events.</summary>
        private static class HttpRequests
        {
            private static int _inFlight;
            private static int _listening;

            public static int InFlight => Volatile.Read(ref _inFlight);

            public static void Listen()
            {
                if (Interlocked.Exchange(ref _listening, 1) == 0)
                {
                    DiagnosticListener.AllListeners.Subscribe(new Observer<DiagnosticListener>(listener =>
                    {
                        if (listener.Name == "HttpHandlerDiagnosticListener")
                        {
                            listener.Subscribe(new Observer<KeyValuePair<string, object>>(e =>
                            {
                                if (e.Key == "System.Net.Http.HttpRequestOut.Start")
                                {
                                    Interlocked.Increment(ref _inFlight);
                                }
                                else if (e.Key == "System.Net.Http.HttpRequestOut.Stop")
                                {
                                    Interlocked.Decrement(ref _inFlight);
                                }
                            }), (name, a, b) => name.StartsWith("System.Net.Http.HttpRequestOut", StringComparison.Ordinal));
                        }
                    }));
                }
            }

            private sealed class Observer<T> : IObserver<T>
            {
                private readonly Action<T> _next;

                public Observer(Action<T> next)
                {
                    _next = next;
                }

                public void OnNext(T value) => _next(value);

                public void OnError(Exception error)
                {
                }

                public void OnCompleted()
                {
                }
            }
        }
    }
}
