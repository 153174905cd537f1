/*
 * Final put-to-stock step, where the user scans items or a target bin and completes the operation.
 * It extends the shared base view model with put-to-stock routing to the batch, serial and
 * movement-type pages. It checks bins against the bin service, sends the collected stock
 * operations to the items service and reports a summary. It also restores and saves whether bin
 * suggestions are expanded, and leaves the flow when nothing is scanned.
 */
using velnovio.Infrastructure.Common.Standard.Dtos.StockOperations;
using velnovio.Infrastructure.Common.Standard.Enums;
using velnovio.Mobile.Features.Common.BasicStockOperations;
using velnovio.Mobile.Interfaces.Core.Services;
using velnovio.MobileShared.Core;
using velnovio.MobileShared.Helpers;
using velnovio.MobileShared.Interfaces;
using velnovio.MobileShared.Resources;
using velnovio.MobileShared.Services.Authentication;
using velnovio.MobileShared.Services.CodeTables;
using velnovio.MobileShared.Services.Item;
using velnovio.MobileShared.Services.VelnovioSettings;
using velnovio.MobileShared.Services.Stock;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using velnovio.MobileShared.ServiceClient.Interfaces;

namespace velnovio.Mobile.Features.PutToStock
{
    public class PutToStockEnterQtyAndItemOrBinViewModel : EnterQtyAndItemOrBinViewModelBase
    {
        private readonly Lazy<IAuthenticationService> _authenticationService;
        /// <summary>
        /// Null until AllowBatchScanningPermission is first read; after that it holds the cached
        /// answer.
        /// </summary>
        private bool? _allowBatchScanningPermission;

        public PutToStockEnterQtyAndItemOrBinViewModel(
            ICoreMobileServicesFactory coreFactory,
            Lazy<IItemsServiceClient> itemsServiceClient,
            Lazy<IStockOperationsService> stockOperationsService,
            IAppSettings appSettings,
            Lazy<IAuthenticationService> authenticationService,
            Lazy<IStockMovementTypeService> stockMovementService,
            Lazy<IBinService> binService,
            Lazy<IVelnovioSettingsService> settingsService,
            Lazy<IItemService> itemService)
            : base(coreFactory, itemsServiceClient, stockOperationsService, appSettings, authenticationService, stockMovementService, settingsService, binService, itemService)
        {
            _authenticationService = authenticationService;
            // Each call of this base delegate writes the given visibility to the app setting for
            // expanded put-to-stock bin suggestions.
            _updateBinSuggestionVisibilitySetting = (value) => _appSettings.PutToStockSuggestedBinsExpanded = value;
        }

        public override void Init(object initData)
        {
            base.Init(initData);
            // Runs after base Init and replays the saved expanded state through the command, so
            // the suggestions open as last stored.
            ShowBinSuggestionsCommand.Execute(_appSettings.PutToStockSuggestedBinsExpanded);
        }

        protected override void ViewIsAppearing(object sender, EventArgs e)
        {
            base.ViewIsAppearing(sender, e);

            // With a scanned total of zero or less there is nothing to put away, so navigation
            // returns to the root page.
            if (ProcessModel.ScannedItemsTotal <= 0)
            {
                Core.Navigation.PopToRoot(true);
            }
        }

        protected override StockMovementOperationsEnum StockMovementOperation => StockMovementOperationsEnum.PutToStock;

        protected override Task OnGoToStockMovement() => CoreMethods.PushPageModel<PutToStockMovementTypesViewModel>(ProcessModel);

        /// <summary>
        /// Items that require a serial reopen the combined batch-and-serial page; all other items
        /// go to the batch data page.
        /// </summary>
        protected override Task GoToBatchManagment()
        {
            if (ProcessModel.ItemInfo.SerialNumber.IsRequired)
                return CoreMethods.PushPageModel<PutToStockEnterBatchManagementAndSerialViewModel>(ProcessModel);
            else
                return CoreMethods.PushPageModel<PutToStockEnterBatchManagementDataViewModel>(ProcessModel);
        }

        protected override async Task OnFinishProcess(IList<StockOperationDto> dto)
        {
            // If this call throws, the exception propagates and no snackbar is shown.
            await _itemsServiceClient.Value.PutToStock(dto);

            // The bin label comes from the first operation and falls back to ProcessModel.BinName
            // when the list is empty or that entry has no bin name.
            var binName = AlternativeBinLabelHelper.ProcessBinLabel(dto?.FirstOrDefault()?.BinName ?? ProcessModel.BinName);
            // Items are counted by distinct id while quantity is summed over all entries. For
            // example, entries A×2, A×3 and B×1 give 2 items and 6 units.
            var totalItems = dto.Select(x => x.ItemId).Distinct().Count();
            var sufixMessage = string.Format(VelnovioMobileResource.Snackbar_PutToStock_SuccessMessage, totalItems, dto.Sum(x => x.Quantity), binName);

            Core.Snackbar.Show(sufixMessage);
        }

        protected override async Task<ValidationResult> ValidateBin(string binName)
        {
            var binExists = await _binService.Value.BinExists(binName);

            if (binExists == false)
                return new ValidationResult(VelnovioMobileResource.General_BinNotExist);

            // The scanned code is stored as the bin only after the existence check succeeds; the
            // null return means the bin is accepted.
            ProcessModel.BinName = ScannedCode;
            return null;
        }

        public override bool AllowBatchScanningPermission
        {
            get
            {
                // The permission code is looked up on the current user once per view model
                // instance. Later reads return the cached value, so a permission change during
                // this page's lifetime is not seen.
                if (!_allowBatchScanningPermission.HasValue)
                {
                    _allowBatchScanningPermission = _authenticationService.Value.User.HasPermission("PBSCN");
                    return _allowBatchScanningPermission.Value;
                }
                return _allowBatchScanningPermission.Value;
            }
        }
    }
}
