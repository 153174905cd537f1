/*
 * Code-behind for a compiled-XAML page that builds its controls and makes the Search control the
 * default focus.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace velnovio.Mobile.Features.Delivery
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DeliveryCreateSelectSupplierPage : Core.Mvvm.ActivityPage
    {
        public DeliveryCreateSelectSupplierPage()
        {
            InitializeComponent();
            DefaultFocusedControlName = nameof(Search);
        }
    }
}
