/*
 * Shows a modal Android dialog that asks for a positive whole number and returns it as a Task. The
 * task completes with the number, or with null on cancel. The EditText gets a keyboard icon that
 * toggles the soft keyboard. Validation runs in a click handler attached after Show, so invalid
 * input keeps the dialog open with an error.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Text;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using AndroidX.Core.Content.Resources;
using velnovio.Infrastructure.Common.Standard.Extensions;
using velnovio.MobileShared.Interfaces;
using velnovio.MobileShared.Resources;
using System;
using System.Threading.Tasks;

namespace velnovio.Mobile.Droid.Services
{
    public class CustomAlertService : ICustomAlertService
    {
        /// <summary>
        /// Static, so each new instance overwrites it with the activity that is current at
        /// construction. Every instance then shows dialogs on that activity.
        /// </summary>
        private static Activity _activity;

        public CustomAlertService()
        {
            _activity = Xamarin.Essentials.Platform.CurrentActivity;
        }

        public Task<int?> DialogWithNumberInputPositive(string title, string message, string hint, string positiveButtonText, int? value = null, int? maxValue = null, string validationMessage = null)
        {
            // A maxValue limit requires a message to show when it is exceeded, so the call fails
            // before any UI is built.
            if (maxValue.HasValue && validationMessage.IsNullOrEmpty())
            {
                throw new ArgumentNullException("You must provide validationMessage when using maxValue parameter.");
            }

            var tcs = new TaskCompletionSource<int?>();
            using (var builder = new AlertDialog.Builder(_activity))
            {
                // With cancel disabled, the task can only complete through one of the two buttons.
                builder.SetCancelable(false);
                builder.SetTitle(title);
                builder.SetMessage(message);
                var root = (ViewGroup)_activity.FindViewById(Android.Resource.Id.Content);
                var view = LayoutInflater.FromContext(_activity).Inflate(Resource.Layout.fragment_number_input_with_dialog, root, false);
                var editText = view.FindViewById<EditText>(Resource.Id.editText_number);
                var drawableIcon = ResourcesCompat.GetDrawable(_activity.Resources, Resource.Drawable.ic_keyboard_24dp, null);
                editText.SetCompoundDrawablesWithIntrinsicBounds(null, null, drawableIcon, null);
                editText.InputType = InputTypes.ClassNumber;
                editText.Hint = hint;
                editText.Touch += TouchKeyboardIconEvent; ;

                if (value.HasValue)
                {
                    editText.SetText(value.Value.ToString(), TextView.BufferType.Editable);
                    editText.SelectAll();
                }

                builder.SetView(view);
                // A null listener is passed here and the real handler is attached after Show,
                // because GetButton returns the button only after the dialog is shown. This way
                // the default auto-dismiss does not skip validation.
                builder.SetPositiveButton(positiveButtonText, (EventHandler<DialogClickEventArgs>)null);
                builder.SetNegativeButton(VelnovioMobileResource.General_Cancel, (sender, args) => { tcs.TrySetResult(null); });

                var dialog = builder.Create();
                dialog.Show();
                dialog.GetButton((int)DialogButtonType.Positive).Click += (sender, args) =>
                {
                    // Input is rejected if it is blank, not an int, less than 1, or greater than
                    // maxValue. With a null maxValue the lifted comparison is false, so there is
                    // no upper limit. For example, with maxValue 50, "60" shows the validation
                    // message formatted with 50 and reselects the text.
                    if (string.IsNullOrWhiteSpace(editText.Text) || !int.TryParse(editText.Text, out var num) || num < 1 || num > maxValue)
                    {
                        editText.Error = string.Format(validationMessage ?? string.Empty, maxValue);
                        editText.SelectAll();
                    }
                    else
                    {
                        // The touch handler is detached before dismissal, and then the task
                        // completes with the parsed number.
                        editText.Touch -= TouchKeyboardIconEvent;
                        dialog.Dismiss();
                        tcs.TrySetResult(num);
                    }
                };
            }

            // Disposing the builder at the end of the using block leaves the created dialog
            // running. The returned task completes later from a button click.
            return tcs.Task;
        }

        private void TouchKeyboardIconEvent(object sender, View.TouchEventArgs args)
        {
            if (sender is EditText editText)
            {
                bool touchHandled = false;
                int drawableWidth = editText.Width - editText.CompoundPaddingRight;
                // A touch counts as an icon touch if it falls inside the right compound padding,
                // where the icon is drawn. Only the Up event acts on it. Touches elsewhere stay
                // unhandled, so normal editing still works.
                if (args.Event.GetX() >= drawableWidth)
                {
                    touchHandled = true;
                    if (args.Event.Action == MotionEventActions.Up)
                    {
                        // we need a delay for the OS to highlight the text before the keyboard covers it
                        editText.SelectAll();
                        new Handler(Looper.MainLooper).Post(() =>
                        {
                            var ime = (InputMethodManager)editText.Context.GetSystemService(Context.InputMethodService);
                            ime.ToggleSoftInputFromWindow(editText.WindowToken, ShowSoftInputFlags.Forced, HideSoftInputFlags.None);
                        });
                    }
                }
                args.Handled = touchHandled;
            }
        }
    }
}
