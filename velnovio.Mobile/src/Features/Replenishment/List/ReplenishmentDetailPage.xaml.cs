/*
 * Code-behind for a compiled XAML page whose constructor builds the XAML layout and then sets an
 * inherited flag.
 */
using velnovio.Mobile.Core.Mvvm;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace velnovio.Mobile.Features.Replenishment.List
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ReplenishmentDetailPage : ActivityPage
    {
        public ReplenishmentDetailPage()
        {
            // Loads the controls declared in the page's XAML.
            InitializeComponent();
            SkipEntryAutoFocus = true;
        }
    }
}
