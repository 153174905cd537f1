/*
 * Loads the compiled XAML for the target bin page and makes the target bin control the default
 * focused control.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace velnovio.Mobile.Features.Relocate
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RelocateAllTargetBinPage
    {
        public RelocateAllTargetBinPage()
        {
            InitializeComponent();
            DefaultFocusedControlName = nameof(TargetBin);
        }
    }
}
