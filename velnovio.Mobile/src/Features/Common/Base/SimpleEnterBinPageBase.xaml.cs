/*
 * Shared bin-entry page whose XAML layout is built here, with the bin name entry chosen for
 * default focus.
 */
using velnovio.Mobile.Core.Mvvm;
using velnovio.Mobile.Resources;
using Xamarin.Forms;

namespace velnovio.Mobile.Features.Common.Base
{
    public partial class SimpleEnterBinPageBase
    {
        public SimpleEnterBinPageBase()
        {
            DefaultFocusedControlName = nameof(BinNameEntry);
            InitializeComponent();
        }
    }
}
