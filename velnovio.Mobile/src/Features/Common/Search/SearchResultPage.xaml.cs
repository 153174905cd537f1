/*
 * Backs the search results page by only building its compiled XAML layout; the rows, the no-data
 * message and the quantity labels all come from data bindings.
 */
using FreshMvvm;
using velnovio.Mobile.Core.Mvvm;
using Xamarin.Essentials;
using Xamarin.Forms.Xaml;
using velnovio.Mobile.Resources;

namespace velnovio.Mobile.Features.Common.Search
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SearchResultPage : ActivityPage
    {
        public SearchResultPage()
		{
			// Creates the controls declared in the XAML; without this call the page shows nothing.
			InitializeComponent();
		}
    }
}
