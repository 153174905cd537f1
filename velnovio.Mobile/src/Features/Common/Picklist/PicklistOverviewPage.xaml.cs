/*
 * Partial page class whose constructor only loads the XAML layout, where every displayed value is
 * bound.
 */
using velnovio.Mobile.Core.Mvvm;
using Xamarin.CommunityToolkit.UI.Views;
using Xamarin.Forms;

namespace velnovio.Mobile.Features.Common.Picklist
{
    public partial class PicklistOverviewPage : ActivityPage
    {
        public PicklistOverviewPage() => InitializeComponent();
    }
}
