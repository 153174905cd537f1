/*
 * Code-behind for the replenishment program page: loads the XAML-defined layout, then sets the
 * inherited SkipEntryAutoFocus flag.
 */
using velnovio.Mobile.Core.Mvvm;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace velnovio.Mobile.Features.Replenishment
{
    public partial class ReplenishmentProgramPage : ActivityPage
    {
        public ReplenishmentProgramPage()
        {
            InitializeComponent();

            SkipEntryAutoFocus = true;
        }
    }
}
