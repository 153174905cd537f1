/*
 * Put-to-stock step that checks a serial number before moving on to the quantity and item-or-bin
 * step. OnContinueValidate tests the serial against the server and against the items already
 * scanned in the shared ProcessModel. PushNextStep then advances to the next step and drops this
 * page from the navigation stack.
 */
using velnovio.Mobile.Features.Common.BasicStockOperations;
using velnovio.Mobile.Interfaces.Core.Services;
using velnovio.MobileShared.Core;
using System.Threading.Tasks;
using velnovio.MobileShared.Services.VelnovioSettings;
using System;
using velnovio.MobileShared.ServiceClient.Interfaces;
using velnovio.MobileShared.Resources;
using System.Linq;

namespace velnovio.Mobile.Features.PutToStock
{
    public class PutToStockEnterBatchManagementAndSerialViewModel : EnterBatchManagementAndSerialBaseViewModel
    {
        private readonly Lazy<ICustomerOrderServiceClient> _customerOrderServiceClient;

        public PutToStockEnterBatchManagementAndSerialViewModel(
            ICoreMobileServicesFactory coreFactory,
            Lazy<IVelnovioSettingsService> settingsService,
            Lazy<ICustomerOrderServiceClient> customerOrderServiceClient)
            : base(coreFactory, settingsService)
        {
            _customerOrderServiceClient = customerOrderServiceClient;
        }

        /// <summary>
        /// A null result means the serial is accepted, and a ValidationResult carries the
        /// not-unique alert. The server call is made first and always runs, even when a local
        /// duplicate would reject the serial anyway.
        /// </summary>
        protected override async Task<ValidationResult> OnContinueValidate()
        {
            var isUnique = await _customerOrderServiceClient
                .Value
                .IsSerialNumberUnique(SerialNumber, ProcessModel.ItemInfo.Id.ToString());


            // A local match needs both the same serial and the same item id, so serial S1 on item
            // 5 does not block S1 on item 7.
            var alreadyScannedSerial = ProcessModel.ScannedItems.FirstOrDefault(x => x.Key.SerialNumber == SerialNumber
                                                                                 && x.Key.ItemId == ProcessModel.ItemInfo.Id);

            // cannot proceed when duplication is detected / the scanned serial number is found in scanned items
            // (in scanned items, we need to check same sn with same item)
            if (isUnique == false || alreadyScannedSerial != null)
                return new ValidationResult(VelnovioMobileResource.PickToBox_Alert_SerialNumberNotUnique);

            return null;
        }

        protected override async Task PushNextStep()
        {
            // The next page is pushed first and this one removed afterwards, so going back from
            // the next page skips the serial step.
            await CoreMethods.PushPageModel<PutToStockEnterQtyAndItemOrBinViewModel>(ProcessModel);

            // Remove from navigation
            CoreMethods.RemoveFromNavigation<PutToStockEnterBatchManagementAndSerialViewModel>();
        }
    }
}
