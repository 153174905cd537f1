/*
 * Code-behind for a compiled XAML quantity-entry page whose first focused control is the one named
 * Quantity in markup.
 */
using velnovio.Mobile.Core.Mvvm;
using Xamarin.Forms.Xaml;

namespace velnovio.Mobile.Features.ItemInventory
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ItemInventoryEnterQuantityPage : ActivityPage
    {
        public ItemInventoryEnterQuantityPage()
        {
            // Using nameof ties this to the XAML field, so renaming that control breaks the build
            // here.
            DefaultFocusedControlName = nameof(Quantity);
            InitializeComponent();
        }
    }
}
