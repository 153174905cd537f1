/*
 * Builds the page from its XAML, then names the quantity entry in DefaultFocusedControlName.
 */
using velnovio.Mobile.Core.Mvvm;

namespace velnovio.Mobile.Features.PickToBox
{
	public partial class PickToBoxQuantityWithItemInfoPage : ActivityPage
	{
		public PickToBoxQuantityWithItemInfoPage()
		{
			InitializeComponent();

            // Matches the entry's x:Name in the XAML; keep both names in step.
            DefaultFocusedControlName = "Quantity";
        }
	}
}
