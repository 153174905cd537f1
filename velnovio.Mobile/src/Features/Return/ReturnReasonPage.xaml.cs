/*
 * Builds the return reason screen, whose layout and data bindings all come from its compiled XAML
 * markup.
 */
using System.CodeDom.Compiler;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace velnovio.Mobile.Features.Return
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ReturnReasonPage : Core.Mvvm.ActivityPage
    {
        public ReturnReasonPage()
        {
            // Creates the XAML-defined controls; nothing on the page exists until this runs.
            InitializeComponent();
        }
    }
}
