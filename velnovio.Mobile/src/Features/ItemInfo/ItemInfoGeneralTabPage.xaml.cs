/*
 * Code-behind for a scrollable tab that shows the item info control, bound to
 * ProcessModel.ItemInfo.
 */
using velnovio.Mobile.Core.Mvvm;
using Xamarin.CommunityToolkit.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace velnovio.Mobile.Features.ItemInfo
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ItemInfoGeneralTabPage : ActivityPage
    {
        public ItemInfoGeneralTabPage()
        {
            // Builds the compiled XAML layout and sets up its bindings.
            InitializeComponent();
        }
    }
}
