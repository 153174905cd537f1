/*
 * Code-behind for the put-to-box page: it builds the XAML layout, then names the control that gets
 * focus by default.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using velnovio.Mobile.Core.Mvvm;
using velnovio.Mobile.Controls;
using velnovio.Mobile.Resources;
using velnovio.Mobile.Converters;

namespace velnovio.Mobile.Features.PickToBox
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PickToBoxPutToBoxWithItemInfoPage : ActivityPage
    {
        public PickToBoxPutToBoxWithItemInfoPage()
        {
            InitializeComponent();
            // Refers to the ContinueEntry with x:Name "BoxNumber", where the box number is scanned
            // or typed.
            DefaultFocusedControlName = "BoxNumber";
        }
    }
}
