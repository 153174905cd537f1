/*
 * Constructs the page by loading its XAML-declared program list and bindings.
 */
using velnovio.Mobile.Core.Mvvm;

namespace velnovio.Mobile.Features.Programs
{
    public partial class ProgramsPage : VelnovioMobilePageBase
    {
        public ProgramsPage()
        {
            InitializeComponent();
        }
    }
}
