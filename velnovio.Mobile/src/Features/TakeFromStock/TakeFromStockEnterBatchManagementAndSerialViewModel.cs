using velnovio.Mobile.Features.Common.BasicStockOperations;
using velnovio.Mobile.Interfaces.Core.Services;
using velnovio.MobileShared.Core;
using System.Threading.Tasks;
using velnovio.MobileShared.Services.VelnovioSettings;
using System;
using velnovio.MobileShared.Resources;
using System.Linq;

namespace velnovio.Mobile.Features.TakeFromStock
{
    /// <summary>
    /// Batch and serial step of take-from-stock; the bin's stock is checked when the bin is scanned.
    /// </summary>
    public class TakeFromStockEnterBatchManagementAndSerialViewModel : EnterBatchManagementAndSerialBaseViewModel
    {
        public TakeFromStockEnterBatchManagementAndSerialViewModel(
            ICoreMobileServicesFactory coreFactory,
            Lazy<IVelnovioSettingsService> settingsService)
            : base(coreFactory, settingsService)
        {
        }

        protected override Task<ValidationResult> OnContinueValidate()
        {
            // One serial number is one piece, so the same serial of the same item can't be taken twice.
            var alreadyScannedSerial = ProcessModel.ScannedItems.Any(x => x.Key.SerialNumber == SerialNumber
                                                                          && x.Key.ItemId == ProcessModel.ItemInfo.Id);

            return Task.FromResult(alreadyScannedSerial ? new ValidationResult(VelnovioMobileResource.PickToBox_Alert_SerialNumberNotUnique) : null);
        }

        protected override async Task PushNextStep()
        {
            await CoreMethods.PushPageModel<TakeFromStockEnterQtyAndItemOrBinViewModel>(ProcessModel);
            CoreMethods.RemoveFromNavigation<TakeFromStockEnterBatchManagementAndSerialViewModel>();
        }
    }
}
