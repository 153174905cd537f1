/*
 * Builds the scan-in barcode page from its XAML layout, then sets its DefaultFocusedControlName to
 * "Barcode".
 */
using velnovio.Mobile.Core.Mvvm;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace velnovio.Mobile.Features.ScanIn
{
    public partial class ScanInScanBarcodePage : ActivityPage
    {
        public ScanInScanBarcodePage ()
        {
            InitializeComponent ();

            DefaultFocusedControlName = "Barcode";
        }
    }
}
