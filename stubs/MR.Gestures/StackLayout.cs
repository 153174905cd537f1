// Stand-in for MR.Gestures' StackLayout: a Xamarin.Forms StackLayout that reports swipes to SwipedCommand.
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

        /// <summary>
        /// For a host: a swipe over the layout; SwipedCommand gets the SwipeEventArgs.
        /// </summary>
        public void RaiseSwiped(Direction direction)
        {
            var args = new SwipeEventArgs(direction);
            if (SwipedCommand?.CanExecute(args) == true)
            {
                SwipedCommand.Execute(args);
            }
        }
    }
}
