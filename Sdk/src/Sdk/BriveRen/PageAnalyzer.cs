/*
 * Resolves the content page shown under a given page by calling GetCurrentContentPage on it. A
 * null page gives null.
 */
using Xamarin.Forms;

namespace Sdk.BriveRen
{
    internal static class PageAnalyzer
    {

        internal static TemplatedPage? GetCurrentContentPage(Page page)
        {
            if (page == null)
            {
                return null;
            }
            return page.GetCurrentContentPage();
        }
    }
}
