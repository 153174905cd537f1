/*
 * Builds the return image gallery page from compiled XAML, whose bindings wire its photo list,
 * empty-state buttons and long-press action.
 */
using velnovio.Mobile.Core.Mvvm;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace velnovio.Mobile.Features.Return
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ReturnImageGalleryPage : ActivityPage
    {
        public ReturnImageGalleryPage()
        {
            InitializeComponent();
        }
    }
}
