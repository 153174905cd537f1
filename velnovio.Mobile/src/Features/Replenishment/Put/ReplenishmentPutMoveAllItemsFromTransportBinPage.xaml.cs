/*
 * Code-behind that only builds the compiled XAML layout, whose target-bin entry and continue
 * button bind to the view model.
 */
using velnovio.Mobile.Core.Mvvm;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace velnovio.Mobile.Features.Replenishment.Put
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ReplenishmentPutMoveAllItemsFromTransportBinPage : ActivityPage
    {
        public ReplenishmentPutMoveAllItemsFromTransportBinPage()
        {
            // Named controls such as TargetBin exist only after this call.
            InitializeComponent();
        }
    }
}
