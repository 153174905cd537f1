/*
 * Adapts the AdvancedEntry control to an Android EditText. It can cap the text length, select all
 * text on focus, and replace the automatic soft keyboard with a tap on a keyboard icon at the
 * right edge. OnElementChanged sets everything up and subscribes to three MessagingCenter
 * messages: a scan from MainActivity fills the focused entry, and two other messages hide the
 * keyboard. Dispose undoes the subscriptions and event handlers. The keyboard helpers post their
 * work to the main looper and read the activity's current focus when that work runs.
 */
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Views;
using Android.Views.InputMethods;
using AndroidX.Core.Content.Resources;
using Microsoft.AppCenter.Crashes;
using velnovio.Mobile.Controls;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using static Xamarin.Forms.Internals.GIFBitmap;

[assembly: ExportRenderer(typeof(AdvancedEntry), typeof(velnovio.Mobile.Droid.Renders.AdvancedEntryRenderer))]

namespace velnovio.Mobile.Droid.Renders
{
    public class AdvancedEntryRenderer : EntryRenderer
    {
        /// <summary>
        /// Set only when the new element is an AdvancedEntry. It lets the keyboard helpers run and
        /// lets Dispose know there are subscriptions and handlers to remove.
        /// </summary>
        private bool _attachedToView;
        private AdvancedEntry _entry;
        public AdvancedEntryRenderer(Context context) : base(context) { }

        protected override void Dispose(bool disposing)
        {
            // Nothing was subscribed if the element was never an AdvancedEntry, so cleanup only
            // happens for an attached renderer. The keyboard is hidden before the flag is cleared
            // because HideKeyboard does nothing once the flag is false.
            if (disposing && _attachedToView)
            {
                HideKeyboard();
                _attachedToView = false;
                _entry = null;
                MessagingCenter.Unsubscribe<MainActivity, string>(this, "velnovio.mobile.Zebra.Barcode.Scanned");
                MessagingCenter.Unsubscribe<ContinueButton>(this, "velnovio.mobile.Camera.Barcode.Scanned");
                MessagingCenter.Unsubscribe<Page>(this, "velnovio.mobile.ViewModel.NewProcessModelOnSamePage");
                // Control can already be null at this point; the event handlers are removed only
                // while it exists.
                if (Control != null)
                {
                    Control.Touch -= TouchKeyboardIconEvent;
                    Control.Click -= ClickEvent;
                    Control.FocusChange -= FocusChangeEvent;
                }
            }
            base.Dispose(disposing);
        }

        protected override void OnVisibilityChanged(global::Android.Views.View changedView, [GeneratedEnum] ViewStates visibility)
        {
            base.OnVisibilityChanged(changedView, visibility);

            try
            {
                // Any visibility change of an attached entry hides the keyboard. Exceptions are
                // reported rather than thrown from this Android callback.
                if (!_attachedToView)
                {
                    return;
                }
                HideKeyboard();
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
            }
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Entry> e)
        {
            base.OnElementChanged(e);

            if (Control == null)
            {
                return;
            }

            if (e.NewElement is AdvancedEntry entry)
            {
                _attachedToView = true;
                _entry = entry;

                // This runs for every AdvancedEntry, so any input filters already on the EditText
                // are replaced by the single length filter.
                SetMaxLength(_entry);

                if (_entry.SelectAll)
                {
                    Control.SetSelectAllOnFocus(true);
                }

                // In icon mode the keyboard is never shown automatically. Touch opens it from the
                // icon, while Click and FocusChange keep hiding it.
                if (!_entry.ShowKeyboard)
                {
                    AddShowKeyboardIcon();

                    // evento para mostrar el teclado al seleccionar el ícono
                    Control.Touch += TouchKeyboardIconEvent;

                    // evento para mostrar el teclado al seleccionar la celda
                    Control.Click += ClickEvent;

                    // eliminando evento por defecto de mostrar el teclado al estar enfocado el elemento
                    var rendererType = this.GetType();
                    // The private field is looked up on the renderer's runtime type. If it is not
                    // found, the null-conditional call skips setting it.
                    var fieldInfo = rendererType.GetField("HandleKeyboardOnFocus", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
                    fieldInfo?.SetValue(this, false);

                    //evento para ocultar el teclado al cambiar el enfoque
                    Control.FocusChange += FocusChangeEvent;
                }

                // Every attached renderer receives each scan. OnTextScanned uses HasFocus so that
                // only the focused entry takes the text.
                MessagingCenter.Subscribe<MainActivity, string>(this, "velnovio.mobile.Zebra.Barcode.Scanned", (sender, args) =>
                {
                    OnTextScanned(args);
                });

                MessagingCenter.Subscribe<ContinueButton>(this, "velnovio.mobile.Camera.Barcode.Scanned", (sender) =>
                {
                    HideKeyboard();
                });

                MessagingCenter.Subscribe<Page>(this, "velnovio.mobile.ViewModel.NewProcessModelOnSamePage", (sender) =>
                {
                    HideKeyboard();
                });
            }
        }

        /// <summary>
        /// Writes the scanned text straight into the native control, raises Completed as if the
        /// user had pressed enter, then hides the keyboard.
        /// </summary>
        private void OnTextScanned(string textScanned)
        {
            if (HasFocus)
            {
                Control.Text = textScanned;
                Element.SendCompleted();
                HideKeyboard();
            }
        }

        private void HideKeyboard()
        {
            if (_attachedToView)
            {
                // Context is captured before posting, so the posted callback uses this value even
                // if the renderer changes meanwhile.
                var context = Context;
                new Handler(Looper.MainLooper).Post(() =>
                {
                    try
                    {
                        var inputMethodService = context?.GetSystemService(Context.InputMethodService);
                        if (inputMethodService == null)
                        {
                            return;
                        }

                        var imm = inputMethodService as InputMethodManager;
                        if (imm == null) return;
                        // The window token comes from whatever view currently has focus in the
                        // activity, not from this control. If nothing is focused, the token is
                        // null.
                        var windowToken = context.GetActivity().CurrentFocus?.WindowToken;
                        imm.HideSoftInputFromWindow(windowToken, HideSoftInputFlags.None);
                    }
                    catch (ObjectDisposedException)
                    {
                        // Les Renderers peuvent être supprimés de manière inattendue sur Android 8
                    }
                });
            }
        }

        private void ToggleKeyboard()
        {
            if (_attachedToView)
            {
                // The short delay lets the select-all from the touch take effect before the
                // keyboard opens. ToggleSoftInputFromWindow opens the keyboard if it is hidden and
                // closes it if it is shown.
                new Handler(Looper.MainLooper).Post(async () =>
                {
                    // just to be safe that we have selected all the text
                    await System.Threading.Tasks.Task.Delay(30);
                    var inputMethodService = Context?.GetSystemService(Context.InputMethodService);
                    if (inputMethodService != null)
                    {
                        var imm = inputMethodService as InputMethodManager;
                        var windowToken = Context.GetActivity().CurrentFocus?.WindowToken;
                        imm.ToggleSoftInputFromWindow(windowToken, ShowSoftInputFlags.Forced, HideSoftInputFlags.None);
                    }
                });
            }
        }

        private void SetMaxLength(AdvancedEntry entry)
        {
            var editText = (global::Android.Widget.EditText)Control;
            editText.SetFilters(new Android.Text.IInputFilter[] { new InputFilterLengthFilter(entry.MaxLength) });
        }

        private void AddShowKeyboardIcon()
        {
            // The icon is placed in the right compound drawable slot, which TouchKeyboardIconEvent
            // uses as its hit area.
            var drawableIcon = ResourcesCompat.GetDrawable(Resources, Resource.Drawable.ic_keyboard_24dp, null);
            Control.SetCompoundDrawablesWithIntrinsicBounds(null, null, drawableIcon, null);
        }

        private void TouchKeyboardIconEvent(object sender, global::Android.Views.View.TouchEventArgs args)
        {
            if (Control == null)
            {
                return;
            }
            bool touchHandled = false;
            // This is the x position where the right compound padding, holding the icon, begins.
            // For example, with Width 400 and CompoundPaddingRight 72, touches at x of 328 or more
            // count as icon touches.
            int drawableWidth = Control.Width - Control.CompoundPaddingRight;
            if (args.Event.GetX() >= drawableWidth)
            {
                touchHandled = true;
                // Every event in an icon touch is consumed, but only the Up event toggles the
                // keyboard, so one tap toggles it once. Focus is requested first so the keyboard
                // attaches to this field.
                if (args.Event.Action == MotionEventActions.Up)
                {

                    // we need to get focus for the keyboard issue
                    if (!Control.HasFocus)
                    {
                        Control.RequestFocus();
                    }

                    ToggleKeyboard();
                }
            }
            // Touches outside the icon are left unhandled, so normal cursor placement and
            // selection still work.
            args.Handled = touchHandled;
        }

        private void FocusChangeEvent(object sender, global::Android.Views.View.FocusChangeEventArgs e)
        {
            // Only gaining focus triggers a hide. Losing focus needs no action here.
            if (e.HasFocus && _attachedToView)
            {
                try
                {
                    HideKeyboard();
                }
                catch (Exception ex)
                {
                    Microsoft.AppCenter.Crashes.Crashes.TrackError(ex);
                }
            }
        }

        private void ClickEvent(object sender, EventArgs e)
        {
            try
            {
                HideKeyboard();
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
            }
        }
    }
}
