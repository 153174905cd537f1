/*
 * Loads the page layout from XAML, then sets the inherited DefaultFocusedControlName to
 * "Quantity".
 */
using velnovio.Mobile.Core.Mvvm;
using Xamarin.Forms;
using velnovio.Mobile.Controls;

namespace velnovio.Mobile.Features.ScanIn
{
	public partial class ScanInQuantityWithItemInfoPage : ActivityPage
	{
		public ScanInQuantityWithItemInfoPage()
		{
			// Creates the controls declared in the page's XAML, so it runs first in the
			// constructor.
			InitializeComponent ();

			this.DefaultFocusedControlName = "Quantity";
		}//END ScanInQuantityWithItemInfoPage
	}//END class ScanInQuantityWithItemInfoPage
}//END namespace
