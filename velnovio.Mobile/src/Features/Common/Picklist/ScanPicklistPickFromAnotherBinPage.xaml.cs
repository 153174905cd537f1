/*
 * Code-behind for the bin-picking page; everything it shows and does comes from XAML bindings to
 * the page's binding context.
 */
using velnovio.Mobile.Core.Mvvm;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace velnovio.Mobile.Features.Common.Picklist
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ScanPicklistPickFromAnotherBinPage : ActivityPage
    {
        public ScanPicklistPickFromAnotherBinPage()
        {
            // Builds the XAML layout; named elements such as ContinueButton stay null until this
            // runs.
            InitializeComponent();
        }
    }
}
