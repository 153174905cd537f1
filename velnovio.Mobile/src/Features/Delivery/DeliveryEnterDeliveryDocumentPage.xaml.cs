/*
 * Loads the page's compiled XAML, then sets the ActivityPage base's DefaultFocusedControlName to
 * the DeliveryDocument member's name.
 */
using velnovio.Mobile.Controls;
using velnovio.Mobile.Core.Mvvm;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace velnovio.Mobile.Features.Delivery
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DeliveryEnterDeliveryDocumentPage : ActivityPage
    {
        public DeliveryEnterDeliveryDocumentPage()
        {
            InitializeComponent();
            // nameof gives the string "DeliveryDocument" at compile time, so renaming that member
            // breaks the build here rather than failing silently.
            DefaultFocusedControlName = nameof(DeliveryDocument);
        }
    }
}
