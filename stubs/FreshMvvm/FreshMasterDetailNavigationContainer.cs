// Stand-in for FreshMvvm's FreshMasterDetailNavigationContainer: the app's flyout (Master menu, Detail navigation).
using Xamarin.Forms;

namespace FreshMvvm
{
    public class FreshMasterDetailNavigationContainer : MasterDetailPage
    {
    }
}
