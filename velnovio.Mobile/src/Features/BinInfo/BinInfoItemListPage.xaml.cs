/*
 * Sets up a page whose XAML formats numbers with a converter built from the stored decimal-places
 * setting, registering it as a page resource before the markup loads.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using velnovio.Mobile.Converters;
using velnovio.Infrastructure.Common.Standard.Enums;
using velnovio.MobileShared.Services.VelnovioSettings;

namespace velnovio.Mobile.Features.BinInfo
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BinInfoItemListPage : velnovio.Mobile.Core.Mvvm.ActivityPage
    {
        public readonly NumberOfDecimalPlacesConverter DecimalPlacesConverter;

        public BinInfoItemListPage(IVelnovioSettingsService settingsService)
        {
            // Blocks on the settings lookup, with 2 passed as the default.
            int decimalsSetting = settingsService.GetValue<int>(VelnovioDbSettingsEnum.VelnovioSetting_DecimalsInputValue, 2).Result;
            DecimalPlacesConverter = new NumberOfDecimalPlacesConverter(decimalsSetting);

            // Must come before InitializeComponent so XAML StaticResource references to this key
            // resolve during loading.
            Resources = new ResourceDictionary
            { { "DecimalPlacesConverter", DecimalPlacesConverter } };
            InitializeComponent();
        }
    }
}
