/*
 * Code-behind for the stock shortage page; all layout and bindings come from its compiled XAML.
 */
using velnovio.Mobile.Core.Mvvm;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace velnovio.Mobile.Features.ScanIn
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ScanInReportStockShortagePage : ActivityPage
    {
        public ScanInReportStockShortagePage()
        {
            // Builds the controls declared in the XAML; without it the page shows nothing.
            InitializeComponent();
        }
    }
}
