/*
 * Code-behind for a layout whose button and bin list bind to whatever binding context it inherits;
 * the class adds only one bindable visibility flag, which defaults to true.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using velnovio.Mobile.Resources;

namespace velnovio.Mobile.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SuggestedBinsControl : StackLayout
    {
        public static readonly BindableProperty IsBinSuggestionsVisibleProperty = 
            BindableProperty.Create(nameof(IsBinSuggestionsVisible), typeof(bool), typeof(SuggestedBinsControl), true);
        public bool IsBinSuggestionsVisible
        {
            get => (bool)GetValue(IsBinSuggestionsVisibleProperty);
            set => SetValue(IsBinSuggestionsVisibleProperty, value);
        }

        public SuggestedBinsControl()
        {
            // Builds the button and list from the compiled XAML; without this call the layout has
            // no children.
            InitializeComponent();
        }
    }
}
