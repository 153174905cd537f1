/*
 * Code-behind for a modal page that hides the navigation bar and sends taps on its close and
 * new-return buttons to commands on the bound view model.
 */
using velnovio.Mobile.Core.Mvvm;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace velnovio.Mobile.Features.Return
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ReturnCaseModalPage : ActivityPage
    {
        public ReturnCaseModalPage()
        {
            InitializeComponent();
            
            NavigationPage.SetHasNavigationBar(this, false);
            
            var closeTap = new TapGestureRecognizer();
            // The path resolves against the binding context the recognizer inherits from the
            // button, so the view model must expose this command or the tap does nothing.
            closeTap.SetBinding(TapGestureRecognizer.CommandProperty, "CloseModalCommand");
            CloseButton.GestureRecognizers.Add(closeTap);
            
            var newReturnTap = new TapGestureRecognizer();
            // Same binding pattern, for the new-return command.
            newReturnTap.SetBinding(TapGestureRecognizer.CommandProperty, "CreateNewReturnCaseModalCommand");
            NewReturnButton.GestureRecognizers.Add(newReturnTap);
        }
    }
}
