/*
 * Page that loads its compiled XAML layout, whose fields and Continue button work through data
 * bindings.
 */
using velnovio.Mobile.Core.Mvvm;
using Xamarin.Forms.Xaml;

namespace velnovio.Mobile.Features.Common.BasicStockOperations
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EnterBatchManagementDataBasePage : ActivityPage
    {
        /// <summary>
        /// Builds the XAML-declared entry, date picker and button before any bindings apply.
        /// </summary>
        public EnterBatchManagementDataBasePage() => InitializeComponent();
    }
}
