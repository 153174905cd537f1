/*
 * Put-to-stock step for quantity and barcode entry, built on the shared base view model. It tags
 * its stock movements as put-to-stock and routes to the next page according to what the scanned
 * item requires.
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

namespace velnovio.Mobile.Features.PutToStock
{
    public class PutToStockEnterQtyAndBarcodeViewModel : EnterQtyAndBarcodeViewModelBase
    {
        public PutToStockEnterQtyAndBarcodeViewModel(
            ICoreMobileServicesFactory coreFactory,
            IAppSettings appSettings,
            Lazy<IVelnovioSettingsService> velnovioSettingsService,
            Lazy<IItemService> itemService,
            Lazy<IAuthenticationService> authenticationService,
            Lazy<IStockMovementTypeService> stockMovementService)
            : base(coreFactory, appSettings, velnovioSettingsService, itemService, authenticationService, stockMovementService)
        {
        }

        protected override StockMovementOperationsEnum StockMovementOperation => StockMovementOperationsEnum.PutToStock;

        protected override Task PushNextStep()
        {
            // Serial is checked before batch management, so an item that needs both goes to the
            // combined batch-and-serial page.
            if (ProcessModel.ItemInfo.SerialNumber.IsRequired)
                return CoreMethods.PushPageModel<PutToStockEnterBatchManagementAndSerialViewModel>(ProcessModel);
            else if (ShouldDisplayBatchManagement)
                return CoreMethods.PushPageModel<PutToStockEnterBatchManagementDataViewModel>(ProcessModel);

            // The scanned item is added here only when neither extra page applies; on the other
            // two branches this method adds nothing before leaving.
            HandleAddScannedItem(false);
            return CoreMethods.PushPageModel<PutToStockEnterQtyAndItemOrBinViewModel>(ProcessModel);
        }
    }
}
