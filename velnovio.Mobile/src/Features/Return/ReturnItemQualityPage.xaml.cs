/*
 * Code-behind for the item-condition return screen; its layout and data bindings come entirely
 * from the compiled XAML.
 */
using Xamarin.Forms.Xaml;

namespace velnovio.Mobile.Features.Return
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ReturnItemQualityPage : global::velnovio.Mobile.Core.Mvvm.ActivityPage
    {
        public ReturnItemQualityPage()
        {
            InitializeComponent();
        }
    }
}
