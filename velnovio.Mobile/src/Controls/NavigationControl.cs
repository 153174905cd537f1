/*
 * Loads the XAML paging bar, whose labels and buttons bind to its BindingContext.
 */
using velnovio.Mobile.Resources;
using Xamarin.Forms;

namespace velnovio.Mobile.Controls
{
    public partial class NavigationControl : StackLayout
    {
        public NavigationControl()
        {
            // Builds the XAML children and sets the PrevButton and NextButton fields.
            InitializeComponent();
        }
    }
}
