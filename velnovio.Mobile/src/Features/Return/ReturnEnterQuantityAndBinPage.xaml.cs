namespace velnovio.Mobile.Features.Return
{
    using global::Xamarin.Forms.Xaml;
    using velnovio.Mobile.Core.Mvvm;

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ReturnEnterQuantityAndBinPage : ActivityPage
    {
        public ReturnEnterQuantityAndBinPage()
        {
            // Builds the page's controls from its XAML, which the XamlCompilation attribute
            // compiles at build time.
            InitializeComponent();
            // Assigned only after InitializeComponent has created the page's XAML-declared
            // controls.
            DefaultFocusedControlName = "BinNameControl";
        }
    }
}
