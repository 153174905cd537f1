/*
 * Code-behind for a page whose XAML is compiled at build time; the constructor builds its
 * controls, then sets the inherited SkipEntryAutoFocus flag.
 */
using velnovio.Mobile.Core.Mvvm;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace velnovio.Mobile.Features.Common.BasicStockOperations
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class StockMovementTypesPage : ActivityPage
    {
        public StockMovementTypesPage()
        {
            InitializeComponent();
            SkipEntryAutoFocus = true;
        }
    }
}
