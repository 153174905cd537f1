/*
 * Code-behind for the source-bin entry page: it loads the compiled XAML and names the Bin control
 * as the default focus.
 */
using velnovio.Mobile.Core.Mvvm;
using Xamarin.CommunityToolkit.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace velnovio.Mobile.Features.Relocate;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class RelocateEnterBinPage : ActivityPage
{
    public RelocateEnterBinPage()
    {
        InitializeComponent();

        DefaultFocusedControlName = nameof(Bin);
    }
}
