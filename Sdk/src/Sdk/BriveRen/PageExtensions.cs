using System.Linq;
using Xamarin.Forms;

namespace Sdk.BriveRen
{
    internal static class PageExtensions
    {
        /// <summary>
        /// The page the user sees: the top modal page if any, then through navigation, flyout
        /// and tabbed pages to the templated page they show; null when there is none.
        /// </summary>
        internal static TemplatedPage? GetCurrentContentPage(this Page page)
        {
            var modal = page.Navigation.ModalStack.LastOrDefault();
            if (modal != null && modal != page)
            {
                return modal.GetCurrentContentPage();
            }
            switch (page)
            {
                case NavigationPage navigationPage:
                    return navigationPage.CurrentPage?.GetCurrentContentPage();
                case FlyoutPage flyoutPage:
                    return flyoutPage.Detail?.GetCurrentContentPage();
                case TabbedPage tabbedPage:
                    return tabbedPage.CurrentPage?.GetCurrentContentPage();
                default:
                    return page as TemplatedPage;
            }
        }
    }
}
