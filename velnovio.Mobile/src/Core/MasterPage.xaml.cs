/*
 * Builds the side menu page from its XAML without setting a BindingContext.
 */
using System.Runtime.CompilerServices;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace velnovio.Mobile.Core
{
    public partial class MasterPage : ContentPage
    {
        public MasterPage()
        {
            // Creates the XAML-declared list, header and item template.
            InitializeComponent();
        }
    }
}
