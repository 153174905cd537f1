/*
 * Code-behind whose constructor builds the panel's children from its XAML markup.
 */
using Xamarin.Forms;


namespace velnovio.Mobile.Controls
{
    public partial class InfoBoxControl : AbsoluteLayout
    {
        public InfoBoxControl()
        {
            InitializeComponent();
        }
    }
}
