/*
 * Code-behind for the transport bin page; the entry, buttons and bin list are declared in XAML and
 * work through bindings.
 */
using velnovio.Mobile.Core.Mvvm;
using velnovio.Mobile.Resources;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace velnovio.Mobile.Features.Common.Picklist
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ScanInTransportBinsPage : ActivityPage
    {
        public ScanInTransportBinsPage()
        {
            // Builds the XAML-declared controls, without which the page would be empty.
            InitializeComponent();
        }
    }
}
