/*
 * Code-behind for a page whose XAML lists the binding context's items and wires its remove and
 * clear-all commands.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace velnovio.Mobile.Core.Mvvm
{
    public partial class ScannedItemsPageBase : ContentPage
    {
        public ScannedItemsPageBase()
        {
            InitializeComponent();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            // This runs on every appearance, not only once at construction.
            NavigationPage.SetHasBackButton(this, true);
        }
    }
}
