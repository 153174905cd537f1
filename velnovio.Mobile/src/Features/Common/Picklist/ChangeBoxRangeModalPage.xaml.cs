/*
 * A box-range modal page whose close button runs the view model's close command; finishing the
 * From entry arms a one-shot handler that moves focus to the To entry after its next property
 * change.
 */
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace velnovio.Mobile.Features.Common.Picklist
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ChangeBoxRangeModalPage
    {
        public ChangeBoxRangeModalPage()
        {
            InitializeComponent();

            NavigationPage.SetHasNavigationBar(this, false);

            DefaultFocusedControlName = nameof(BoxFrom);

            var tap = new TapGestureRecognizer();
            // The path resolves against the binding context the recognizer inherits from
            // CloseButton.
            tap.SetBinding(
                TapGestureRecognizer.CommandProperty,
                nameof(ChangeBoxRangeModalViewModel.CloseModalCommand)
            );
            CloseButton.GestureRecognizers.Add(tap);
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            
            // Subscribed only while shown; OnDisappearing detaches it.
            BoxFrom.Completed += BoxFromCompleted;
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();

            BoxFrom.Completed -= BoxFromCompleted;
        }

        private void BoxFromCompleted(object sender, System.EventArgs e)
        {
            BoxTo.PropertyChanged += BoxToChanged;
        }

        private void BoxToChanged(object sender, System.EventArgs e)
        {
            // The continuation runs off the UI thread, so focusing is marshalled back, and the
            // handler then removes itself.
            Task.Delay(50).ContinueWith(t =>
            {
                Device.BeginInvokeOnMainThread(() =>
                {
                    BoxTo.Focus();
                    BoxTo.PropertyChanged -= BoxToChanged;
                });
            });
        }
    }
}
