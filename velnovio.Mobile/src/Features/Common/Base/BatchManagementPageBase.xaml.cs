/*
 * Builds the page from its compiled XAML layout; field values, visibility and the continue action
 * come through bindings.
 */
using velnovio.Mobile.Core.Mvvm;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace velnovio.Mobile.Features.Common.Base
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BatchManagementPageBase : ActivityPage
    {
        public BatchManagementPageBase()
        {
            // Creates the named controls, so derived page constructors can already use them.
            InitializeComponent();
        }
    }
}
