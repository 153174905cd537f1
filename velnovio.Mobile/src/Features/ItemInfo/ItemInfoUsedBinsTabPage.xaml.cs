/*
 * Code-behind for the used-bins tab; it only builds the compiled XAML layout.
 */
using velnovio.Mobile.Core.Mvvm;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace velnovio.Mobile.Features.ItemInfo
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ItemInfoUsedBinsTabPage : ActivityPage
    {
        public ItemInfoUsedBinsTabPage()
        {
            // Creates the page's named element tree, which the ItemInfoUsedBins references in
            // bindings need.
            InitializeComponent();
        }
    }
}
