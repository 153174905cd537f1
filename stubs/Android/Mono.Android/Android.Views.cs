// Stands in for Mono.Android's Android.Views types: the view tree with focus, touch and click, the layout inflater and the keyboard.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Android.Content;
using Android.OS;

namespace Android.Views
{
    public class View : Java.Lang.Object
    {
        private ViewStates _visibility;

        public View(Context context)
        {
            Context = context;
        }

        public Context Context { get; }

        public Android.Content.Res.Resources Resources => Context.Resources;

        /// <summary>
        /// Id starts at 0 here, not at Android's NO_ID (-1), so FindViewById(0) can return a view
        /// whose id was never set, where Android returns null.
        /// </summary>
        public int Id { get; set; }

        public ViewGroup Parent { get; internal set; }

        /// <summary>The laid-out width in pixels; there is no layout pass, so views have a fixed width.</summary>
        public int Width { get; } = 600;

        public TouchDelegate TouchDelegate { get; set; }

        public ViewStates Visibility
        {
            get => _visibility;
            set
            {
                if (_visibility != value)
                {
                    _visibility = value;
                    DispatchVisibilityChanged(this, value);
                }
            }
        }

        /// <summary>True when this view or one inside it has the focus of its window.</summary>
        public bool HasFocus
        {
            get
            {
                for (var v = Window?.Focused; v != null; v = v.Parent)
                {
                    if (v == this)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        public bool IsFocused => Window?.Focused == this;

        public IBinder WindowToken => Window?.Token;

        public event EventHandler<TouchEventArgs> Touch;

        public event EventHandler Click;

        public event EventHandler<FocusChangeEventArgs> FocusChange;

        /// <summary>What a click does when the app has set no click listener.</summary>
        internal Action DefaultClick { get; set; }

        internal virtual bool Focusable => false;

        internal Window Window
        {
            get
            {
                View v = this;
                while (v.Parent != null)
                {
                    v = v.Parent;
                }
                return v.RootOf;
            }
        }

        internal Window RootOf { get; set; }

        public bool RequestFocus()
        {
            var window = Window;
            if (window == null || !Focusable || Visibility != ViewStates.Visible)
            {
                return false;
            }
            window.SetFocus(this);
            return true;
        }

        public void ClearFocus()
        {
            if (IsFocused)
            {
                Window.SetFocus(null);
            }
        }

        public bool PerformClick()
        {
            if (Click != null)
            {
                Click(this, EventArgs.Empty);
                return true;
            }
            if (DefaultClick != null)
            {
                DefaultClick();
                return true;
            }
            return false;
        }

        /// <summary>A touch goes to the Touch listeners first; an unhandled tap focuses the view and clicks it.</summary>
        internal bool DispatchTouchEvent(MotionEvent e)
        {
            var args = new TouchEventArgs(true, e);
            if (Touch != null)
            {
                Touch(this, args);
                if (args.Handled)
                {
                    return true;
                }
            }
            if (e.Action == MotionEventActions.Up)
            {
                if (Focusable && !IsFocused)
                {
                    RequestFocus();
                }
                PerformClick();
            }
            return true;
        }

        /// <summary>Taps the middle of the view, a down then an up.</summary>
        internal void Tap()
        {
            DispatchTouchEvent(MotionEvent.Obtain(0, 0, MotionEventActions.Down, Width / 2f, 0, MetaKeyStates.None));
            DispatchTouchEvent(MotionEvent.Obtain(0, 0, MotionEventActions.Up, Width / 2f, 0, MetaKeyStates.None));
        }

        public View FindViewById(int id) => Tree().FirstOrDefault(v => v.Id == id);

        public T FindViewById<T>(int id) where T : View => FindViewById(id) as T;

        /// <summary>This view and the views inside it, depth first.</summary>
        internal IEnumerable<View> Tree()
        {
            yield return this;
            if (this is ViewGroup group)
            {
                foreach (var view in group.Children.SelectMany(child => child.Tree()))
                {
                    yield return view;
                }
            }
        }

        protected virtual void OnVisibilityChanged(View changedView, ViewStates visibility)
        {
        }

        internal virtual void DispatchVisibilityChanged(View changedView, ViewStates visibility)
        {
            if (visibility != ViewStates.Visible && IsFocused)
            {
                ClearFocus();
            }
            OnVisibilityChanged(changedView, visibility);
        }

        internal virtual void OnFocusChanged(bool gainFocus)
        {
            FocusChange?.Invoke(this, new FocusChangeEventArgs(gainFocus));
        }

        public class TouchEventArgs : EventArgs
        {
            public TouchEventArgs(bool handled, MotionEvent e)
            {
                Handled = handled;
                Event = e;
            }

            public MotionEvent Event { get; }

            public bool Handled { get; set; }
        }

        public class FocusChangeEventArgs : EventArgs
        {
            public FocusChangeEventArgs(bool hasFocus)
            {
                HasFocus = hasFocus;
            }

            public bool HasFocus { get; }
        }
    }

    public class ViewGroup : View
    {
        private readonly List<View> _children = new List<View>();

        public ViewGroup(Context context) : base(context)
        {
        }

        internal IReadOnlyList<View> Children => _children;

        internal void AddView(View child)
        {
            // A child that already has a parent is moved here; Android's addView throws
            // IllegalStateException until the child is removed from its old parent.
            child.Parent?.RemoveView(child);
            _children.Add(child);
            child.Parent = this;
        }

        internal void RemoveView(View child)
        {
            if (child.HasFocus)
            {
                child.Window.SetFocus(null);
            }
            if (_children.Remove(child))
            {
                child.Parent = null;
            }
        }

        internal override void DispatchVisibilityChanged(View changedView, ViewStates visibility)
        {
            base.DispatchVisibilityChanged(changedView, visibility);
            foreach (var child in _children.ToArray())
            {
                child.DispatchVisibilityChanged(changedView, visibility);
            }
        }
    }

    /// <summary>A window: the root of a view tree (an activity's or a dialog's), its token and its focused view.</summary>
    internal sealed class Window
    {
        public View Root { get; private set; }

        public IBinder Token { get; } = new WindowToken();

        public View Focused { get; private set; }

        public void SetRoot(View root)
        {
            Root = root;
            root.RootOf = this;
        }

        public void SetFocus(View view)
        {
            var old = Focused;
            if (old == view)
            {
                return;
            }
            Focused = view;
            old?.OnFocusChanged(false);
            view?.OnFocusChanged(true);
        }
    }

    public class TouchDelegate : Java.Lang.Object
    {
        private readonly View _delegateView;

        public TouchDelegate(Android.Graphics.Rect bounds, View delegateView)
        {
            _delegateView = delegateView;
        }

        /// <summary>
        /// The bounds given to the constructor are ignored, so every event is forwarded to the
        /// delegate view; Android forwards only touches that start inside the bounds.
        /// </summary>
        public virtual bool OnTouchEvent(MotionEvent e) => _delegateView.DispatchTouchEvent(e);
    }

    public sealed class MotionEvent : Java.Lang.Object
    {
        private readonly float _x;

        private MotionEvent(MotionEventActions action, float x)
        {
            Action = action;
            _x = x;
        }

        public MotionEventActions Action { get; }

        /// <summary>
        /// Only the action and x are kept; the times, y and meta state are dropped, which Android's
        /// MotionEvent records and returns.
        /// </summary>
        public static MotionEvent Obtain(long downTime, long eventTime, MotionEventActions action, float x, float y, MetaKeyStates metaState) => new MotionEvent(action, x);

        public float GetX() => _x;

        // Obtain makes a new event each time (no pool), so there is nothing to hand back.
        public void Recycle()
        {
        }
    }

    public enum MotionEventActions
    {
        Down = 0,
        Up = 1
    }

    [Flags]
    public enum MetaKeyStates
    {
        None = 0
    }

    public enum ViewStates
    {
        Visible = 0,
        Gone = 8
    }

    public enum MeasureSpecMode
    {
    }

    [Flags]
    public enum SoftInput
    {
        AdjustResize = 16
    }

    /// <summary>Builds views from the layout files of the app's resources (res/layout/*.xml): their classes and ids.</summary>
    public class LayoutInflater : Java.Lang.Object
    {
        private const string AndroidNs = "http://schemas.android.com/apk/res/android";
        private readonly Context _context;

        private LayoutInflater(Context context)
        {
            _context = context;
        }

        public static LayoutInflater FromContext(Context context) => new LayoutInflater(context);

        /// <summary>The app inflates without attaching to root, so the layout's view is returned.</summary>
        public View Inflate(int resource, ViewGroup root, bool attachToRoot)
        {
            // Root is never used, so the view is neither attached nor given root's layout params
            // even when attachToRoot is true, where Android adds it to root and returns root.
            using (var stream = _context.Resources.Open(resource))
            {
                return Create(XDocument.Load(stream).Root);
            }
        }

        private View Create(XElement element)
        {
            var name = element.Name.LocalName;
            var type = typeof(View).Assembly.GetTypes().FirstOrDefault(t => t.FullName == name || t.FullName == "Android.Widget." + name || t.FullName == "Android.Views." + name);
            if (type == null)
            {
                throw new InvalidOperationException("Binary XML file: Error inflating class " + name);
            }
            var view = (View)Activator.CreateInstance(type, _context);
            // Of all the element's attributes only android:id is read; text, visibility and the
            // rest are ignored, where Android applies them.
            var id = (string)element.Attribute(XName.Get("id", AndroidNs));
            if (id != null)
            {
                view.Id = _context.Resources.GetIdentifier(id.Substring(id.IndexOf('/') + 1), "id");
            }
            foreach (var child in element.Elements())
            {
                ((ViewGroup)view).AddView(Create(child));
            }
            return view;
        }
    }
}

namespace Android.Views.InputMethods
{
    /// <summary>The soft keyboard: it is shown or hidden for a window.</summary>
    public class InputMethodManager : Java.Lang.Object
    {
        internal bool KeyboardShown { get; private set; }

        internal void ShowSoftInput() => KeyboardShown = true;

        /// <summary>
        /// The token is only checked for null, and one flag stands for the keyboard of every
        /// window; Android hides the keyboard only for the window that holds input.
        /// </summary>
        public bool HideSoftInputFromWindow(IBinder windowToken, HideSoftInputFlags flags)
        {
            if (windowToken == null || !KeyboardShown)
            {
                return false;
            }
            KeyboardShown = false;
            return true;
        }

        public void ToggleSoftInputFromWindow(IBinder windowToken, ShowSoftInputFlags showFlags, HideSoftInputFlags hideFlags)
        {
            if (windowToken != null)
            {
                KeyboardShown = !KeyboardShown;
            }
        }
    }

    [Flags]
    public enum HideSoftInputFlags
    {
        None = 0
    }

    [Flags]
    public enum ShowSoftInputFlags
    {
        Forced = 2
    }
}

namespace Android.Views.Accessibility
{
    // The analytics SDK (Sdk) imports the namespace only.
    internal static class NamespaceHolder
    {
    }
}
