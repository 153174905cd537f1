/*
 * Builds the page's compiled XAML layout, then titles it with a localized shortage-check string.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using velnovio.MobileShared.Resources;
using velnovio.Mobile.Core.Mvvm;

namespace velnovio.Mobile.Features.ItemInventory;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class StockShortageListPage : ActivityPage
{
	public StockShortageListPage()
	{
		// Runs first so the XAML-declared list, indicator and bindings exist before the page is
		// used.
		InitializeComponent();
		Title = VelnovioMobileResource.Inventory_CheckShortages;
	}
}
