// Stands in for Xamarin.Forms.Platform.Android's renderer bases and the Entry and Label renderers.
using System;
using System.ComponentModel;
using Android.Content;
using Android.Widget;
using AView = Android.Views.View;

namespace Xamarin.Forms.Platform.Android
{
    public class ElementChangedEventArgs<TElement> : EventArgs where TElement : Element
    {
        public ElementChangedEventArgs(TElement oldElement, TElement newElement)
        {
            OldElement = oldElement;
            NewElement = newElement;
        }

        public TElement OldElement { get; }

        public TElement NewElement { get; }
    }

    /// <summary>What the platform knows of a renderer: the native view it is and the element it shows.</summary>
    internal interface IVisualElementRenderer : IDisposable
    {
        VisualElement Element { get; }

        AView View { get; }

        void SetElement(VisualElement element);
    }

    public abstract class VisualElementRenderer<TElement> : global::Android.Views.ViewGroup, IVisualElementRenderer where TElement : VisualElement
    {
        protected VisualElementRenderer(Context context) : base(context)
        {
        }

        public TElement Element { get; private set; }

        VisualElement IVisualElementRenderer.Element => Element;

        AView IVisualElementRenderer.View => this;

        void IVisualElementRenderer.SetElement(VisualElement element)
        {
            var old = Element;
            if (old != null)
            {
                old.PropertyChanged -= OnElementPropertyChanged;
                ((IVisualElementController)old).FocusChangeRequested -= OnFocusChangeRequested;
            }
            Element = (TElement)element;
            if (Element != null)
            {
                Element.PropertyChanged += OnElementPropertyChanged;
                ((IVisualElementController)Element).FocusChangeRequested += OnFocusChangeRequested;
            }
            OnElementChanged(new ElementChangedEventArgs<TElement>(old, Element));
        }

        protected virtual void OnElementChanged(ElementChangedEventArgs<TElement> e)
        {
        }

        protected virtual void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == VisualElement.IsVisibleProperty.PropertyName)
            {
                Visibility = Element.IsVisible ? global::Android.Views.ViewStates.Visible : global::Android.Views.ViewStates.Gone;
            }
        }

        /// <summary>The native view that takes the focus when the element asks for it.</summary>
        internal virtual AView FocusView => null;

        /// <summary>
        /// As on a device the focus moves later on the main thread, after the focus work under way;
        /// a view inside a hidden layout has no size then and does not take it.
        /// </summary>
        private void OnFocusChangeRequested(object sender, VisualElement.FocusRequestArgs e)
        {
            var view = FocusView;
            if (view == null)
            {
                return;
            }
            e.Result = true;
            if (e.Focus)
            {
                global::Android.OS.Looper.MainLooper.Post(() =>
                {
                    if (FocusView == view && Shown(Element))
                    {
                        view.RequestFocus();
                    }
                });
            }
            else
            {
                view.ClearFocus();
            }
        }

        private static bool Shown(Element element)
        {
            for (var e = element; e != null; e = e.Parent)
            {
                if (e is VisualElement visual && !visual.IsVisible)
                {
                    return false;
                }
            }
            return element != null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && Element != null)
            {
                Element.PropertyChanged -= OnElementPropertyChanged;
                ((IVisualElementController)Element).FocusChangeRequested -= OnFocusChangeRequested;
            }
            base.Dispose(disposing);
        }
    }

    public abstract class ViewRenderer<TView, TNativeView> : VisualElementRenderer<TView> where TView : View where TNativeView : AView
    {
        protected ViewRenderer(Context context) : base(context)
        {
        }

        public TNativeView Control { get; private set; }

        internal override AView FocusView => Control;

        protected void SetNativeControl(TNativeView control)
        {
            if (Control != null)
            {
                Control.FocusChange -= OnNativeFocusChange;
                RemoveView(Control);
            }
            Control = control;
            if (control != null)
            {
                AddView(control);
                control.FocusChange += OnNativeFocusChange;
            }
        }

        private void OnNativeFocusChange(object sender, AView.FocusChangeEventArgs e)
        {
            ((IElementController)Element)?.SetValueFromRenderer(VisualElement.IsFocusedPropertyKey, e.HasFocus);
        }
    }

    /// <summary>The EditText of an Entry.</summary>
    public class FormsEditText : EditText
    {
        public FormsEditText(Context context) : base(context)
        {
        }
    }

    /// <summary>
    /// Shows an Entry in a FormsEditText and keeps their texts alike both ways; the keyboard's
    /// action key completes the entry.
    /// </summary>
    public class EntryRenderer : ViewRenderer<Entry, FormsEditText>
    {
        // Focus shows the soft keyboard while this is set.
        internal bool HandleKeyboardOnFocus = true;

        public EntryRenderer(Context context) : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Entry> e)
        {
            base.OnElementChanged(e);
            if (e.NewElement == null)
            {
                return;
            }
            if (Control == null)
            {
                var editText = new FormsEditText(Context);
                SetNativeControl(editText);
                editText.TextChanged += OnNativeTextChanged;
                editText.EditorAction += OnEditorAction;
                editText.FocusChange += OnFocusShowKeyboard;
            }
            Control.Text = Element.Text;
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);
            if (e.PropertyName == Entry.TextProperty.PropertyName && Control.Text != (Element.Text ?? ""))
            {
                Control.Text = Element.Text;
            }
        }

        private void OnNativeTextChanged(TextView view)
        {
            if (Element != null && (Element.Text ?? "") != view.Text)
            {
                ((IElementController)Element).SetValueFromRenderer(Entry.TextProperty, view.Text);
            }
        }

        private void OnEditorAction()
        {
            ((IEntryController)Element)?.SendCompleted();
        }

        private void OnFocusShowKeyboard(object sender, AView.FocusChangeEventArgs e)
        {
            if (e.HasFocus && HandleKeyboardOnFocus)
            {
                global::Android.App.Application.Current.InputMethodManager.ShowSoftInput();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && Control != null)
            {
                Control.TextChanged -= OnNativeTextChanged;
                Control.EditorAction -= OnEditorAction;
                Control.FocusChange -= OnFocusShowKeyboard;
            }
            base.Dispose(disposing);
        }
    }

    /// <summary>The base of a Label's renderer; nothing reads a label's native view, so it has none.</summary>
    public class LabelRenderer : VisualElementRenderer<Label>
    {
        public LabelRenderer(Context context) : base(context)
        {
        }
    }

    public static class ContextExtensions
    {
        /// <summary>The activity a view's context is, or the one on top when it is the application.</summary>
        public static global::Android.App.Activity GetActivity(this Context self)
        {
            return self as global::Android.App.Activity ?? global::Android.App.Application.Current.TopActivity;
        }
    }
}

namespace Xamarin.Forms.Platform.Android
{
    /// <summary>An effect on an Android view: Container is the renderer, Control its native control.</summary>
    public abstract class PlatformEffect : PlatformEffect<global::Android.Views.ViewGroup, global::Android.Views.View>
    {
    }
}
