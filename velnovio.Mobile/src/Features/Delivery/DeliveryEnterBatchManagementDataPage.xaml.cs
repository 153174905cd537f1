/*
 * Builds this page's controls from its XAML, then names the batch number entry as the control to
 * focus by default.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace velnovio.Mobile.Features.Delivery {
    public partial class DeliveryEnterBatchManagementDataPage {
        public DeliveryEnterBatchManagementDataPage() {
            InitializeComponent();
            DefaultFocusedControlName = "BatchNumberEntry";
        }
    }
}
