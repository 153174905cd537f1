/*
 * Code-behind for the bin search screen, whose controls and bindings all come from the XAML.
 */
using velnovio.Mobile.Core.Mvvm;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace velnovio.Mobile.Features.Common.Search
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BinSearchPage : ActivityPage
    {
        public BinSearchPage()
        {
            // Builds the XAML-declared controls, so they exist only after this call.
            InitializeComponent();
        }
    }
}
