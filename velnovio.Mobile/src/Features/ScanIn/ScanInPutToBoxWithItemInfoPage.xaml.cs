/*
 * Loads the page layout from its XAML and names the BoxOrItemCode control as the control to focus
 * by default.
 */
using velnovio.Mobile.Core.Mvvm;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace velnovio.Mobile.Features.ScanIn
{
	public partial class ScanInPutToBoxWithItemInfoPage : ActivityPage
	{
		public ScanInPutToBoxWithItemInfoPage ()
		{
			InitializeComponent ();
			// Using nameof ties this string to the field that XAML generates, so renaming that
			// control breaks the build instead of silently losing focus.
			DefaultFocusedControlName = nameof(BoxOrItemCode);
		}
	}
}
