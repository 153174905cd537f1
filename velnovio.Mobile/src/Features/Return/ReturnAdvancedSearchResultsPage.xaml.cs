/*
 * Code-behind for the page that lists return search results. All layout and bindings live in the
 * XAML, and the constructor only loads it.
 */
using velnovio.Mobile.Converters;
using velnovio.Mobile.Core.Mvvm;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace velnovio.Mobile.Features.Return
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class ReturnAdvancedSearchResultsPage : ActivityPage
	{
		public ReturnAdvancedSearchResultsPage()
		{
			// Builds the view tree declared in XAML, which the XamlCompilation attribute makes the
			// build compile ahead of time.
			InitializeComponent();
		}
	}
}
