/*
 * Code-behind for a page where an entry and a continue button both bind to ScannedBarcode, and the
 * button also binds to ContinueCommand.
 */
using velnovio.Mobile.Core.Mvvm;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace velnovio.Mobile.Features.ItemInfo
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ItemInfoScanBarcodePage : ActivityPage
    {
        public ItemInfoScanBarcodePage()
        {
            InitializeComponent();
        }
    }
}
