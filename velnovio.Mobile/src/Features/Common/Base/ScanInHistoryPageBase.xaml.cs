/*
 * Builds the scan-in history page from its XAML markup; holds no other logic.
 */
using Xamarin.Forms;

namespace velnovio.Mobile.Features.Common.Base
{
    public partial class ScanInHistoryPageBase : ContentPage
    {
        public ScanInHistoryPageBase()
        {
            // Creates the markup's controls, so named ones like ScannedItemsList exist only
            // afterwards.
            InitializeComponent();
        }
    }
}
