/*
 * Entry with two options read by the Android renderer: SelectAll selects the whole text when the
 * entry gets focus, and ShowKeyboard false keeps the soft keyboard closed on focus (it opens from
 * a keyboard icon instead), for scanning with a hardware scanner.
 */
using Xamarin.Forms;

namespace velnovio.Mobile.Controls
{
    public class AdvancedEntry : Entry
    {
        public static readonly BindableProperty SelectAllProperty =
            BindableProperty.Create(nameof(SelectAll), typeof(bool), typeof(AdvancedEntry), false);

        public static readonly BindableProperty ShowKeyboardProperty =
            BindableProperty.Create(nameof(ShowKeyboard), typeof(bool), typeof(AdvancedEntry), true);

        public bool SelectAll
        {
            get => (bool)GetValue(SelectAllProperty);
            set => SetValue(SelectAllProperty, value);
        }

        public bool ShowKeyboard
        {
            get => (bool)GetValue(ShowKeyboardProperty);
            set => SetValue(ShowKeyboardProperty, value);
        }
    }
}
