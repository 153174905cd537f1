/*
 * Transport bin scanning step of the picklist flow. When it appears, it removes the overview page
 * from navigation. Once a bin is chosen or skipped, it pushes the scanning page with the same
 * process model. Skipping first clears the selected bin and the transport bin flag, so picking
 * then goes straight from the item bins.
 */
using System;
using System.Threading.Tasks;
using velnovio.Mobile.Features.Common.Picklist;
using velnovio.MobileShared.Interfaces;
using velnovio.MobileShared.Services.Authentication;
using velnovio.MobileShared.Services.Stock;
using velnovio.Mobile.Interfaces.Core.Services;
using velnovio.MobileShared.Services.Messaging;
using velnovio.MobileShared.ServiceClient.Interfaces;
using velnovio.Infrastructure.Common.Standard.Dtos.Messaging;
using velnovio.MobileShared.Enums;

namespace velnovio.Mobile.Features.Picklist
{
    public class PicklistScanInTransportBinsViewModel : ScanInTransportBinsViewModelBase
    {
        public PicklistScanInTransportBinsViewModel(ICoreMobileServicesFactory coreFactory,
                                                    IBinService binService, 
                                                    Lazy<IAuthenticationService> authenticationService,
                                                    Lazy<IAppSettings> appSettings)
            : base(coreFactory, binService, authenticationService, appSettings)
        {
        }

        protected override void ViewIsAppearing(object sender, System.EventArgs e)
        {
            base.ViewIsAppearing(sender, e);
            // Removes the overview page, since the user is now choosing the next transport bin.
            CoreMethods.RemoveFromNavigation<PicklistPicklistOverviewViewModel>(true);
        }

        /// <summary>
        /// With transportBinSkipped true, the bin name is emptied and OnTransportBin is set false
        /// before navigating. The scanning page then picks from source bins and hides the
        /// "transport bin full" entry.
        /// </summary>
        protected override Task RedirectToPicklistAsync(bool transportBinSkipped = false)
        {
            if (transportBinSkipped)
            {
                ProcessModel.Picklist.SelectedTransportBin = string.Empty;
                ProcessModel.Picklist.OnTransportBin = false;
            }
            
            return CoreMethods.PushPageModel<PicklistScanBarcodeWithItemInfoPicklistViewModel>(ProcessModel);
        }
    }
}
