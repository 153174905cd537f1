/*
 * Subclasses the platform label and adds an integer MaxLines value kept in the bindable property
 * store.
 */
using Xamarin.Forms;
namespace velnovio.Mobile.Controls {
    public class LimitLabel : Label {
        public static readonly BindableProperty MaxLinesProperty =
            BindableProperty.Create(nameof(MaxLines), typeof(int), typeof(LimitLabel), 0,BindingMode.OneWay);
        public LimitLabel() {
        }

        public int MaxLines {
            // The unboxing cast relies on MaxLinesProperty being registered with type int.
            get => (int)GetValue(MaxLinesProperty);
            set => SetValue(MaxLinesProperty, value);
        }
    }
}
