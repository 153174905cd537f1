/*
 * Code-behind for a compiled XAML page: the constructor loads the markup, then sets scroll reset
 * and names Barcode as the default-focus control.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace velnovio.Mobile.Features.Common.Picklist
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ScanBarcodeWithItemInfoPicklistBasePage 
    {
        public ScanBarcodeWithItemInfoPicklistBasePage()
        {
            InitializeComponent();

            ResetScrollPosition = true;
            // nameof passes the member name as a string, so renaming Barcode keeps this setting in
            // step.
            DefaultFocusedControlName = nameof(Barcode);
        }
    }
}
