/*
 * Code-behind for a return advanced-search page, built from XAML compiled at build time, that sets
 * the inherited SkipEntryAutoFocus flag before loading its content.
 */
namespace velnovio.Mobile.Features.Return {
    using global::Xamarin.Forms.Xaml;
    
    
    [global::Xamarin.Forms.Xaml.XamlCompilationAttribute(global::Xamarin.Forms.Xaml.XamlCompilationOptions.Compile)]
    public partial class ReturnAdvancedSearchFormPage : global::velnovio.Mobile.Core.Mvvm.ActivityPage {
        
        public ReturnAdvancedSearchFormPage() {
            // This is assigned before InitializeComponent, so the flag already holds while the
            // XAML-defined content is built.
            this.SkipEntryAutoFocus = true;
            this.InitializeComponent();
        }
    }
}
