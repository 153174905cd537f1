/*
 * Loads the compiled XAML layout on top of ActivityPage and names the barcode entry control as the
 * default focused control.
 */
using velnovio.Mobile.Core.Mvvm;
using Xamarin.Forms.Xaml;

namespace velnovio.Mobile.Features.Return
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ReturnInvoiceItemsPage : ActivityPage
    {
        public ReturnInvoiceItemsPage() : base()
        {
            InitializeComponent();

            DefaultFocusedControlName = nameof(EnterBarcodeControl);
        }
    }
}
