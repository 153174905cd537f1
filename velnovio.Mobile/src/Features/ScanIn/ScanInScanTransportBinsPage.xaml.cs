/*
 * Code-behind for the transport bin scan-in page; the constructor only loads the compiled XAML
 * layout, whose bindings drive the screen.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using velnovio.Mobile.Controls;
using velnovio.Mobile.Core.Mvvm;

namespace velnovio.Mobile.Features.ScanIn
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ScanInScanTransportBinsPage : ActivityPage
    {
        public ScanInScanTransportBinsPage()
        {
            // Builds the XAML controls; named elements such as Barcode stay null until this runs.
            InitializeComponent();
        }
    }
}
