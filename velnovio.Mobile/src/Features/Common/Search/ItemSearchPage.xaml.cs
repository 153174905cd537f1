/*
 * Code-behind for the item search page that only loads its compiled XAML layout, where the
 * bindings live.
 */
using velnovio.Mobile.Core.Mvvm;
using Xamarin.Forms.Xaml;

namespace velnovio.Mobile.Features.Common.Search
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ItemSearchPage : ActivityPage
    {
        public ItemSearchPage()
        {
            InitializeComponent();
        }
    }
}
