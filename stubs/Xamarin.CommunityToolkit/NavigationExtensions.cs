// Stand-in for Xamarin.CommunityToolkit's INavigation.ShowPopupAsync extension.
using System.Threading.Tasks;
using Xamarin.CommunityToolkit.UI.Views;
using Xamarin.Forms;

namespace Xamarin.CommunityToolkit.Extensions
{
    public static class NavigationExtensions
    {
        /// <summary>
        /// Shows the popup (listed in PopupHost.Shown) and completes with the result it is
        /// dismissed with.
        /// </summary>
        public static Task<object> ShowPopupAsync(this INavigation navigation, Popup popup)
        {
            return popup.Show();
        }
    }
}
