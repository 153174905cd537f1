/*
 * Code-behind for a modal page that loads its compiled XAML, hides the navigation bar and names
 * the Box control for default focus.
 */
using velnovio.Mobile.Core.Mvvm;
using velnovio.Mobile.Resources;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace velnovio.Mobile.Features.Common.Picklist
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DefineBoxesModalPage : ActivityPage
    {
        public DefineBoxesModalPage()
        {
            InitializeComponent();
            NavigationPage.SetHasNavigationBar(this, false);
            // nameof ties this string to the XAML element Box, so renaming it breaks the build.
            DefaultFocusedControlName = nameof(Box);
        }
    }
}
