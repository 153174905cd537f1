/*
 * Builds the page's UI, then names the scanned picklist or transport bin field as the default
 * focused control.
 */
namespace velnovio.Mobile.Features.Common.Picklist
{
    public partial class ScanPicklistBasePage
    {
        public ScanPicklistBasePage()
        {
            InitializeComponent();

            DefaultFocusedControlName = nameof(ScannedPicklistOrTransportBin);
        }
    }
}
