/*
 * Sets up the replenishment transport bin scan screen, naming the control focused by default and
 * hiding the document number layout for Put programs.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using velnovio.MobileShared.Enums;

namespace velnovio.Mobile.Features.Replenishment.Shared
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ReplenishmentScanTransportBinPage
    {
        public ReplenishmentScanTransportBinPage(ReplenishmentProgramTypeEnum programTypeEnum)
        {
            // This must run first, because it creates the XAML elements, including
            // DocumentNrStackLayout, that are changed below.
            InitializeComponent();

            DefaultFocusedControlName = "TransportBin";

            if (programTypeEnum == ReplenishmentProgramTypeEnum.Put)
            {
                DocumentNrStackLayout.IsVisible = false;
            }
        }
    }
}
