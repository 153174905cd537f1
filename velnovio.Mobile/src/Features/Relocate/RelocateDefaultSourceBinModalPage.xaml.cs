/*
 * Code-behind for the modal source-bin page: it hides the navigation bar and makes tapping
 * CloseButton run CloseModalCommand.
 */
using velnovio.Mobile.Core.Mvvm;
using Xamarin.Forms;

namespace velnovio.Mobile.Features.Relocate
{
    public partial class RelocateDefaultSourceBinModalPage : ActivityPage
    {
        public RelocateDefaultSourceBinModalPage()
        {
            InitializeComponent();

            NavigationPage.SetHasNavigationBar(this, false);

            //set bindings
            var tapGestureRecognizer = new TapGestureRecognizer();
            // The string path resolves against the inherited binding context, so the command comes
            // from the view model.
            tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandProperty, "CloseModalCommand");
            CloseButton.GestureRecognizers.Add(tapGestureRecognizer);
        }
    }
}
