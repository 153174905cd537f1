/*
 * Code-behind for a compiled XAML page based on ActivityPage, whose constructor builds the markup
 * and then sets an inherited flag.
 */
using velnovio.Mobile.Core.Mvvm;
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace velnovio.Mobile.Features.Replenishment.List
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ReplenishmentCreatePage : ActivityPage
    {
        public ReplenishmentCreatePage()
        {
            InitializeComponent();

            // This is set only after InitializeComponent, so the markup-defined controls already
            // exist when the flag changes.
            SkipEntryAutoFocus = true;
        }
    }
}
