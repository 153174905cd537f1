/*
 * Code-behind for a replenishment put stock-shortage page that builds its compiled XAML layout,
 * then sets the ActivityPage base flag SkipEntryAutoFocus.
 */
using velnovio.Mobile.Core.Mvvm;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace velnovio.Mobile.Features.Replenishment.Put
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ReplenishmentPutReportStockShortagePage : ActivityPage
    {
        public ReplenishmentPutReportStockShortagePage()
        {
            InitializeComponent();

            // Set after InitializeComponent, once the XAML-defined controls exist.
            this.SkipEntryAutoFocus = true;
        }
    }
}
