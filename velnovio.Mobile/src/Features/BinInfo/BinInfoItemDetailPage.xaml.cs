/*
 * Page code-behind whose layout and bindings all come from its XAML.
 */
using Xamarin.Forms.Xaml;
using Xamarin.Forms;

namespace velnovio.Mobile.Features.BinInfo {
    public partial class BinInfoItemDetailPage : velnovio.Mobile.Core.Mvvm.ActivityPage {
        
        public BinInfoItemDetailPage() {
            // Builds the XAML view tree; named elements stay null until then.
            this.InitializeComponent();
        }
    }
}
