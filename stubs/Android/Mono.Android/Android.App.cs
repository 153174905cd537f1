// Stands in for Mono.Android's Android.App types: Application, Activity and its attribute, AlertDialog.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;

namespace Android.App
{
    /// <summary>
    /// The application context, made by the host before the app starts. It plays the system's
    /// part: the activity stack, the broadcast registry and the system services.
    /// </summary>
    public class Application : Context
    {
        private readonly List<(Context Context, BroadcastReceiver Receiver, IntentFilter Filter)> _receivers = new List<(Context, BroadcastReceiver, IntentFilter)>();
        private readonly string _packageName;
        private readonly Android.Content.PM.PackageManager _packageManager = new Android.Content.PM.PackageManager();
        private readonly Android.Content.Res.Resources _resources = new Android.Content.Res.Resources();
        private readonly Android.Views.InputMethods.InputMethodManager _inputMethodManager = new Android.Views.InputMethods.InputMethodManager();
        private readonly Android.Telephony.TelephonyManager _telephonyManager = new Android.Telephony.TelephonyManager();

        /// <summary>The app's data lives under dataDir: files/ (private) and external/.</summary>
        internal Application(string packageName, Assembly appAssembly, string dataDir)
        {
            _packageName = packageName;
            _resources.AppAssembly = appAssembly;
            FilesDir = Path.Combine(dataDir, "files");
            ExternalFilesDir = Path.Combine(dataDir, "external");
        }

        public static Context Context { get; internal set; }

        /// <summary>Context as the application it is.</summary>
        internal static Application Current => (Application)Context;

        public override Context ApplicationContext => this;

        public override string PackageName => _packageName;

        public override Android.Content.PM.PackageManager PackageManager => _packageManager;

        public override Android.Content.Res.Resources Resources => _resources;

        internal string FilesDir { get; }

        internal string ExternalFilesDir { get; }

        /// <summary>The task's activities, the one on top last.</summary>
        internal List<Activity> Activities { get; } = new List<Activity>();

        internal Activity TopActivity => Activities.LastOrDefault();

        /// <summary>Shown dialogs, the one on top last.</summary>
        internal List<AlertDialog> Dialogs { get; } = new List<AlertDialog>();

        internal List<Intent> SentBroadcasts { get; } = new List<Intent>();

        /// <summary>Intents for other apps (installer, viewer) that the app started.</summary>
        internal List<Intent> StartedIntents { get; } = new List<Intent>();

        internal Android.Views.InputMethods.InputMethodManager InputMethodManager => _inputMethodManager;

        /// <summary>Raised for each broadcast the app sends, so a host can play the receiving app.</summary>
        internal event Action<Intent> BroadcastSent;

        internal Java.Lang.Object GetService(string name)
        {
            switch (name)
            {
                case InputMethodService:
                    return _inputMethodManager;
                case TelephonyService:
                    return _telephonyManager;
                default:
                    return null;
            }
        }

        /// <summary>
        /// An intent without a component is only recorded in StartedIntents and nothing handles it,
        /// whereas Android resolves an implicit intent to a matching activity and throws
        /// ActivityNotFoundException when none is found.
        /// </summary>
        internal void StartActivity(Intent intent)
        {
            if (intent.Component == null)
            {
                lock (StartedIntents)
                {
                    StartedIntents.Add(intent);
                }
                return;
            }
            // As on a device the new activity starts after the caller's current message.
            Looper.MainLooper.Post(() =>
            {
                var previous = TopActivity;
                previous?.PerformPause();
                var activity = (Activity)Activator.CreateInstance(intent.Component);
                Activities.Add(activity);
                activity.PerformCreate(null);
                activity.PerformStart();
                activity.PerformResume();
                if (previous != null)
                {
                    previous.PerformStop();
                    if (previous.NoHistory)
                    {
                        previous.Finish();
                    }
                }
            });
        }

        internal void RegisterReceiver(Context context, BroadcastReceiver receiver, IntentFilter filter)
        {
            lock (_receivers)
            {
                _receivers.Add((context, receiver, filter));
            }
        }

        internal void UnregisterReceiver(BroadcastReceiver receiver)
        {
            lock (_receivers)
            {
                if (_receivers.RemoveAll(r => r.Receiver == receiver) == 0)
                {
                    throw new Java.Lang.IllegalArgumentException("Receiver not registered: " + receiver);
                }
            }
        }

        /// <summary>Receivers whose filter has the intent's action get it later on the main thread.</summary>
        internal void SendBroadcast(Intent intent)
        {
            lock (SentBroadcasts)
            {
                SentBroadcasts.Add(intent);
            }
            Looper.MainLooper.Post(() =>
            {
                List<(Context Context, BroadcastReceiver Receiver, IntentFilter Filter)> matching;
                lock (_receivers)
                {
                    // Only the action is compared in this stub. On Android, a filter that declares
                    // no data also rejects an intent that carries data or a type, but here such an
                    // intent still matches.
                    matching = _receivers.Where(r => intent.Action != null && r.Filter.HasAction(intent.Action)).ToList();
                }
                foreach (var r in matching)
                {
                    r.Receiver.OnReceive(r.Context, intent);
                }
            });
            BroadcastSent?.Invoke(intent);
        }
    }

    public class Activity : Context
    {
        private readonly Window _window;
        private bool _resumed;
        private bool _started;

        public Activity()
        {
            _window = new Window();
            _window.SetRoot(new ContentFrame(this) { Id = Android.Resource.Id.Content });
        }

        public View CurrentFocus => _window.Focused;

        public bool IsFinishing { get; private set; }

        internal bool NoHistory => GetType().GetCustomAttribute<ActivityAttribute>()?.NoHistory == true;

        /// <summary>The frame with id Android.Resource.Id.Content that holds the activity's views.</summary>
        internal ViewGroup ContentView => (ViewGroup)_window.Root;

        public View FindViewById(int id) => _window.Root.FindViewById(id);

        public T FindViewById<T>(int id) where T : View => _window.Root.FindViewById<T>(id);

        /// <summary>
        /// The whole teardown runs at once inside this call: pause, stop, OnDestroy, and resuming
        /// the activity below. On Android, finish() only requests this, and those callbacks run
        /// later.
        /// </summary>
        public void Finish()
        {
            if (IsFinishing)
            {
                return;
            }
            IsFinishing = true;
            var app = Host;
            bool wasTop = app.TopActivity == this;
            if (_resumed)
            {
                PerformPause();
            }
            if (_started)
            {
                PerformStop();
            }
            OnDestroy();
            app.Activities.Remove(this);
            var next = app.TopActivity;
            if (wasTop && next != null)
            {
                next.PerformStart();
                next.PerformResume();
            }
        }

        /// <summary>Finishes this activity and those below it in the task.</summary>
        public void FinishAffinity()
        {
            // Every activity in the task is finished here, including any above this one. Android's
            // finishAffinity finishes only this activity and those directly below it that share
            // its affinity.
            foreach (var activity in Host.Activities.ToArray().Reverse())
            {
                activity.Finish();
            }
        }

        public virtual void OnBackPressed()
        {
            Finish();
        }

        /// <summary>
        /// The base lifecycle methods are empty here, so an override that skips the base call still
        /// works. On Android, leaving out super.onCreate (or super in the other lifecycle
        /// callbacks) throws SuperNotCalledException.
        /// </summary>
        protected virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        protected virtual void OnStart()
        {
        }

        protected virtual void OnResume()
        {
        }

        protected virtual void OnPause()
        {
        }

        protected virtual void OnStop()
        {
        }

        protected virtual void OnDestroy()
        {
        }

        internal void PerformCreate(Bundle state) => OnCreate(state);

        internal void PerformStart()
        {
            _started = true;
            OnStart();
        }

        internal void PerformResume()
        {
            _resumed = true;
            OnResume();
        }

        internal void PerformPause()
        {
            _resumed = false;
            OnPause();
        }

        internal void PerformStop()
        {
            _started = false;
            OnStop();
        }

        private sealed class ContentFrame : ViewGroup
        {
            public ContentFrame(Context context) : base(context)
            {
            }
        }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Theme { get; set; }

        public bool MainLauncher { get; set; }

        public bool NoHistory { get; set; }

        public SoftInput WindowSoftInputMode { get; set; }

        public string Icon { get; set; }
    }

    public class AlertDialog : Java.Lang.Object
    {
        private readonly Dictionary<int, Button> _buttons = new Dictionary<int, Button>();

        private AlertDialog(Builder builder)
        {
            Title = builder.Title;
            Message = builder.Message;
            Cancelable = builder.Cancelable;
            Items = builder.Items;
            _itemsHandler = builder.ItemsHandler;
            var panel = new DialogPanel(builder.Context);
            if (builder.View != null)
            {
                panel.AddView(builder.View);
            }
            foreach (var b in builder.Buttons)
            {
                var which = b.Key;
                var handler = b.Value.Handler;
                var button = new Button(builder.Context) { Text = b.Value.Text };
                // The builder's listener runs and the dialog closes, unless the app sets its own
                // click listener on the button after Show.
                button.DefaultClick = () =>
                {
                    handler?.Invoke(this, new DialogClickEventArgs(which));
                    Dismiss();
                };
                _buttons[which] = button;
                panel.AddView(button);
            }
            Window.SetRoot(panel);
        }

        private readonly EventHandler<DialogClickEventArgs> _itemsHandler;

        internal Window Window { get; } = new Window();

        public bool IsShowing { get; private set; }

        public string Title { get; }

        public string Message { get; }

        public bool Cancelable { get; }

        /// <summary>A list to pick one from (as an action sheet shows), or null.</summary>
        internal string[] Items { get; }

        internal void ClickItem(int which)
        {
            _itemsHandler?.Invoke(this, new DialogClickEventArgs(which));
            Dismiss();
        }

        internal View ContentView => Window.Root;

        internal IReadOnlyDictionary<int, Button> Buttons => _buttons;

        /// <summary>
        /// After Dismiss this gives null. On Android, a dialog that has been shown keeps its
        /// buttons, so getButton still returns them after it is dismissed.
        /// </summary>
        public Button GetButton(int whichButton) => IsShowing && _buttons.TryGetValue(whichButton, out var b) ? b : null;

        /// <summary>The first text field of a shown dialog takes the focus.</summary>
        public void Show()
        {
            if (IsShowing)
            {
                return;
            }
            IsShowing = true;
            Application.Current.Dialogs.Add(this);
            Window.Root.Tree().OfType<EditText>().FirstOrDefault()?.RequestFocus();
        }

        public void Dismiss()
        {
            if (!IsShowing)
            {
                return;
            }
            IsShowing = false;
            Application.Current.Dialogs.Remove(this);
            Window.SetFocus(null);
        }

        /// <summary>What Back does to a cancelable dialog; set by the platform that showed it.</summary>
        internal Action CancelAction { get; set; }

        /// <summary>Back: a cancelable dialog is cancelled and closes; another stays.</summary>
        internal void Cancel()
        {
            if (Cancelable)
            {
                CancelAction?.Invoke();
                Dismiss();
            }
        }

        private sealed class DialogPanel : ViewGroup
        {
            public DialogPanel(Context context) : base(context)
            {
            }
        }

        public class Builder : Java.Lang.Object
        {
            public Builder(Context context)
            {
                Context = context;
            }

            internal Context Context { get; }

            internal string Title { get; private set; }

            internal string Message { get; private set; }

            internal bool Cancelable { get; private set; } = true;

            internal View View { get; private set; }

            internal SortedDictionary<int, (string Text, EventHandler<DialogClickEventArgs> Handler)> Buttons { get; } = new SortedDictionary<int, (string, EventHandler<DialogClickEventArgs>)>();

            public Builder SetCancelable(bool cancelable)
            {
                Cancelable = cancelable;
                return this;
            }

            public Builder SetTitle(string title)
            {
                Title = title;
                return this;
            }

            public Builder SetMessage(string message)
            {
                Message = message;
                return this;
            }

            public Builder SetView(View view)
            {
                View = view;
                return this;
            }

            public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler)
            {
                Buttons[(int)DialogButtonType.Positive] = (text, handler);
                return this;
            }

            public Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler)
            {
                Buttons[(int)DialogButtonType.Negative] = (text, handler);
                return this;
            }

            internal string[] Items { get; private set; }

            internal EventHandler<DialogClickEventArgs> ItemsHandler { get; private set; }

            internal Builder SetItems(string[] items, EventHandler<DialogClickEventArgs> handler)
            {
                Items = items;
                ItemsHandler = handler;
                return this;
            }

            public AlertDialog Create() => new AlertDialog(this);
        }
    }
}

namespace Android
{
    public sealed class Resource
    {
        public sealed class Id
        {
            public const int Content = 16908290;
        }
    }
}
