// Stand-in for FreshMvvm's Page extension GetModel: the page model bound to a page.
using Xamarin.Forms;

namespace FreshMvvm
{
    public static class PageExtensions
    {
        public static FreshBasePageModel GetModel(this Page page)
        {
            return page.BindingContext as FreshBasePageModel;
        }
    }
}
