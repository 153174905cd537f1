/*
 * Xamarin.Forms page built from compiled XAML that keeps an injected settings service and, each
 * time it appears, reads a stored setting before running the base appearance logic.
 */
using velnovio.Infrastructure.Common.Standard.Enums;
using velnovio.MobileShared.Services.VelnovioSettings;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace velnovio.Mobile.Features.PickToBox
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PickToBoxSerialNumberContinuousWithItemInfoPage
    {
        private readonly IVelnovioSettingsService _settingsService;

        public PickToBoxSerialNumberContinuousWithItemInfoPage(IVelnovioSettingsService settingsService)
        {
            this._settingsService = settingsService;
            // Loads the XAML-defined layout.
            InitializeComponent();
        }

        protected override async void OnAppearing()
        {
            var serialField = await this._settingsService.GetValue(VelnovioDbSettingsEnum.SnSubmitTypeAsString);
            var snSubmitTypeAsString = string.Equals(serialField, "String", System.StringComparison.OrdinalIgnoreCase);

            // Runs only after the awaited settings lookup has completed.
            base.OnAppearing();
        }
    }
}
