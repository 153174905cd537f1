// Stand-in for MR.Gestures' ListView: a Xamarin.Forms ListView that reports a long press to LongPressedCommand.
using System.Windows.Input;
using Xamarin.Forms;

namespace MR.Gestures
{
    public class ListView : Xamarin.Forms.ListView
    {
        public static readonly BindableProperty LongPressedCommandProperty =
            BindableProperty.Create(nameof(LongPressedCommand), typeof(ICommand), typeof(ListView));

        public static readonly BindableProperty LongPressedCommandParameterProperty =
            BindableProperty.Create(nameof(LongPressedCommandParameter), typeof(object), typeof(ListView));

        public ICommand LongPressedCommand
        {
            get => (ICommand)GetValue(LongPressedCommandProperty);
            set => SetValue(LongPressedCommandProperty, value);
        }

        public object LongPressedCommandParameter
        {
            get => GetValue(LongPressedCommandParameterProperty);
            set => SetValue(LongPressedCommandParameterProperty, value);
        }

        /// <summary>
        /// For a host: a long press on the row of item, which selects the row; LongPressedCommand
        /// gets LongPressedCommandParameter, or the LongPressEventArgs when none is set.
        /// </summary>
        public void RaiseLongPressed(object item)
        {
            SelectedItem = item;

            var parameter = LongPressedCommandParameter ?? new LongPressEventArgs();
            if (LongPressedCommand?.CanExecute(parameter) == true)
            {
                LongPressedCommand.Execute(parameter);
            }
        }
    }
}
