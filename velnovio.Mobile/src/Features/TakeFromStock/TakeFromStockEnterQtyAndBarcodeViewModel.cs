/*
 * Marks quantity-and-barcode movements as take-outs and picks the next page from what the scanned
 * item needs: serial entry, batch data, or straight to the item-or-bin step.
 */
using velnovio.Infrastructure.Common.Standard.Enums;
using velnovio.Mobile.Features.Common.BasicStockOperations;
using velnovio.Mobile.Interfaces.Core.Services;
using velnovio.MobileShared.Interfaces;
using velnovio.MobileShared.Services.Authentication;
using velnovio.MobileShared.Services.CodeTables;
using velnovio.MobileShared.Services.Item;
using velnovio.MobileShared.Services.VelnovioSettings;
using System;
using System.Threading.Tasks;

namespace velnovio.Mobile.Features.TakeFromStock
{
    /// <summary>
    /// First take-from-stock step: quantity and item barcode.
    /// </summary>
    public class TakeFromStockEnterQtyAndBarcodeViewModel : EnterQtyAndBarcodeViewModelBase
    {
        public TakeFromStockEnterQtyAndBarcodeViewModel(
            ICoreMobileServicesFactory coreFactory,
            IAppSettings appSettings,
            Lazy<IVelnovioSettingsService> velnovioSettingsService,
            Lazy<IItemService> itemService,
            Lazy<IAuthenticationService> authenticationService,
            Lazy<IStockMovementTypeService> stockMovementService)
            : base(coreFactory, appSettings, velnovioSettingsService, itemService, authenticationService, stockMovementService)
        {
        }

        /// <summary>
        /// Overrides the base's movement operation with TakeOut for this process.
        /// </summary>
        protected override StockMovementOperationsEnum StockMovementOperation => StockMovementOperationsEnum.TakeOut;

        /// <summary>
        /// An item that needs both serial and batch data goes only to the serial page; an item that
        /// needs neither is added here.
        /// </summary>
        protected override Task PushNextStep()
        {
            // Serial entry comes before batch data; the serial screen also collects batch data.
            if (ProcessModel.ItemInfo.SerialNumber.IsRequired)
                return CoreMethods.PushPageModel<TakeFromStockEnterBatchManagementAndSerialViewModel>(ProcessModel);
            else if (ShouldDisplayBatchManagement)
                return CoreMethods.PushPageModel<TakeFromStockEnterBatchManagementDataViewModel>(ProcessModel);

            // Only the no-serial, no-batch path adds the scanned item here, before the next page
            // receives ProcessModel.
            HandleAddScannedItem(false);
            // Unlike the batch data step, this step is not removed from navigation after the push.
            return CoreMethods.PushPageModel<TakeFromStockEnterQtyAndItemOrBinViewModel>(ProcessModel);
        }
    }
}
