/*
 * Routes two bindable commands to a swipe container and the prev/next labels, so a swipe and a tap
 * run the same command. Each command property's change callback gives the new command to
 * SwipeGestureContainer and to UiHelper for the matching label. The callbacks use named children
 * created by InitializeComponent.
 */
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using velnovio.Mobile.Helpers;

namespace velnovio.Mobile.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PickToBoxItemInfoControl : ScrollView
    {
        /// <summary>
        /// The change callback is what pushes the command into the children; the getter and setter
        /// only store it.
        /// </summary>
        public static readonly BindableProperty SwipedRightCommandProperty 
            = BindableProperty.Create("SwipedRightCommand", typeof(ICommand), typeof(PickToBoxItemInfoControl), default(ICommand), 
                BindingMode.TwoWay, propertyChanged: OnSwipedRightCommandPropertyChanged);

        public ICommand SwipedRightCommand
        {
            get => (ICommand)GetValue(SwipedRightCommandProperty);
            set => SetValue(SwipedRightCommandProperty, value);
        }

        public static readonly BindableProperty SwipedLeftCommandProperty
            = BindableProperty.Create("SwipedLeftCommand", typeof(ICommand), typeof(PickToBoxItemInfoControl), default(ICommand),
                BindingMode.TwoWay, propertyChanged: OnSwipedLeftCommandPropertyChanged);

        public ICommand SwipedLeftCommand
        {
            get => (ICommand)GetValue(SwipedLeftCommandProperty);
            set => SetValue(SwipedLeftCommandProperty, value);
        }

        /// <summary>
        /// A right swipe and a tap on PrevLabel share this command; if the new value is null or not
        /// an ICommand, both receive null.
        /// </summary>
        static void OnSwipedRightCommandPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var self = (PickToBoxItemInfoControl)bindable;
            self.SwipeGestureContainer.SwipedRightCommand = newValue as ICommand;
            UiHelper.AddTapGestureRecognizer(self.PrevLabel, newValue as ICommand);
        }

        /// <summary>
        /// Mirrors the right-swipe callback, pairing a left swipe with NextLabel.
        /// </summary>
        static void OnSwipedLeftCommandPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var self = (PickToBoxItemInfoControl)bindable;
            self.SwipeGestureContainer.SwipedLeftCommand = newValue as ICommand;
            UiHelper.AddTapGestureRecognizer(self.NextLabel, newValue as ICommand);
        }

        public PickToBoxItemInfoControl()
        {
            InitializeComponent();
        }
    }
}
