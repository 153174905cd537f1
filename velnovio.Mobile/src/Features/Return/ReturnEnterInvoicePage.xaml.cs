using velnovio.Mobile.Core.Mvvm;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
#nullable enable
namespace velnovio.Mobile.Features.Return {
    /// <summary>
    /// This is the Invoice Number entering page
    /// </summary>
    public partial class ReturnEnterInvoicePage : ActivityPage {
        
        public ReturnEnterInvoicePage() {
            this.InitializeComponent();
            this.DefaultFocusedControlName = nameof(Invoice);
        }
    }
}
