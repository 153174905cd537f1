// Stand-in for MR.Gestures' StackLayout: a Xamarin.Forms StackLayout with the SwipedCommand the app binds.
using System.Windows.Input;
using Xamarin.Forms;

namespace MR.Gestures
{
    public class StackLayout : Xamarin.Forms.StackLayout
    {
        public static readonly BindableProperty SwipedCommandProperty =
            BindableProperty.Create(nameof(SwipedCommand), typeof(ICommand), typeof(StackLayout));

        public ICommand SwipedCommand
        {
            get => (ICommand)GetValue(SwipedCommandProperty);
            set => SetValue(SwipedCommandProperty, value);
        }
    }
}
