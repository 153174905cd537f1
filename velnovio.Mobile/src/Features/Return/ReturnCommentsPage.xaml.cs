/*
 * Code-behind for a XAML-compiled page that names UserCommentEntry as its default focused control,
 * then builds its layout.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace velnovio.Mobile.Features.Return
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ReturnCommentsPage : Core.Mvvm.ActivityPage
    {
        public ReturnCommentsPage()
        {
            // nameof yields the name string at compile time, so this works before
            // InitializeComponent creates the control.
            DefaultFocusedControlName = nameof(UserCommentEntry);

            InitializeComponent();
        }
    }
}
