/*
 * Xamarin.Forms page built from its partial XAML definition that names the control called Barcode
 * as the one to focus by default.
 */
using Xamarin.Forms;
using velnovio.Mobile.Core.Mvvm;
using velnovio.Mobile.Resources;
using velnovio.Mobile.Controls;
using System.Runtime.CompilerServices;

namespace velnovio.Mobile.Features.ItemInventory
{
	public partial class ItemInventoryEnterBarcodePage : ActivityPage
	{
		public ItemInventoryEnterBarcodePage()
		{
			DefaultFocusedControlName = "Barcode";
			InitializeComponent();
		}
	}
}
