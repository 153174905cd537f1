/*
 * A view model that lists a put-to-stock process's stock movement types and, when one is picked,
 * sends the process's items to the items service. Init takes the types from the shared process
 * model. Selecting a type runs a command gated by CanContinue that builds the request and calls
 * PutToStock. On failure the user goes back to the quantity and item or bin entry page; on success
 * a snackbar and a sound confirm the result and navigation returns to the root.
 */
using System;
using System.Threading.Tasks;
using velnovio.Infrastructure.Common.Standard.Exceptions;
using velnovio.Mobile.Core;
using velnovio.Mobile.Core.Mvvm;
using velnovio.Mobile.Features.Common.BasicStockOperations;
using velnovio.Mobile.Interfaces.Core.Services;
using velnovio.MobileShared.Core;
using velnovio.MobileShared.Interfaces;
using velnovio.MobileShared.Models.Common;
using velnovio.MobileShared.ServiceClient.Interfaces;
using velnovio.MobileShared.Services.Authentication;
using velnovio.MobileShared.Helpers;
using velnovio.MobileShared.Resources;
using System.Collections.Generic;
using velnovio.Infrastructure.Common.Standard.Dtos.StockOperations;
using System.Linq;

namespace velnovio.Mobile.Features.PutToStock
{
    public class PutToStockMovementTypesViewModel : ProcessViewModelBase<BasicStockOperationProcessModel>
    {
        private readonly IItemsServiceClient _itemsServiceClient;
        private readonly IAuthenticationService _authenticationService;
        private readonly IAppSettings _appSettings;

        public PutToStockMovementTypesViewModel(ICoreMobileServicesFactory coreFactory,
            IItemsServiceClient itemsServiceClient,
            IAuthenticationService authenticationService,
            IAppSettings appSettings)
            : base(coreFactory)
        {
            _itemsServiceClient = itemsServiceClient;
            _authenticationService = authenticationService;
            _appSettings = appSettings;
        }

        public override void Init(object initData)
        {
            base.Init(initData);
            // Runs after base.Init, and the list assigned is the one held by the process model.
            StockMovementTypes = ProcessModel.StockMovementTypes;
        }

        protected override Task<ValidationResult> OnContinueValidate()
        {
            throw new NotImplementedException($"{nameof(PutToStockMovementTypesViewModel)} does not implement OnContinueValidate event.");
        }

        public override Task OnContinue()
        {
            throw new NotImplementedException($"{nameof(PutToStockMovementTypesViewModel)} does not implement OnContinue event.");
        }

        public IList<StockMovementTypeModel> StockMovementTypes { get; set; }

        public StockMovementTypeModel SelectedItem
        {
            // The getter always yields null, so picking a type only triggers ProcessSelection
            // through the setter.
            get => null;
            set => ProcessSelection(value);
        }

        /// <summary>
        /// CanContinue is passed as the command's guard, with this view model as the command's
        /// owner.
        /// </summary>
        private async Task ProcessSelection(StockMovementTypeModel selectedItem) =>
            await new VelnovioTaskCommand(_ => ProcessSelectionTask(selectedItem), CanContinue, this).ExecuteAsync();

        private async Task ProcessSelectionTask(StockMovementTypeModel selectedItem)
        {
            if (selectedItem == null)
            {
                return;
            }

            // The request combines the chosen operation and type ids with the device's location
            // code and the signed-in username.
            var dto = ProcessModel.ToDto(selectedItem.OperationId, selectedItem.Id, _appSettings.LocationCode, _authenticationService.User.Username);

            // If PutToStock throws a VelnovioServiceClientException, success stays false, so the
            // warning is followed by the fallback navigation.
            var success = false;
            try
            {
                success = await RunWithActivityIndicator(() => _itemsServiceClient.PutToStock(dto), "Putting to stock");
            }
            catch (VelnovioServiceClientException e)
            {
                await this.Core.Alerts.WarningOk(e.Message, true);
            }

            if (!success)
            {
                await CoreMethods.PushPageModel<PutToStockEnterQtyAndItemOrBinViewModel>(ProcessModel);
                // The entry page gets the same process model, and this page is removed so going
                // back skips it.
                CoreMethods.RemoveFromNavigation<PutToStockMovementTypesViewModel>();
                return;
            }

            // Uses the first request entry's bin name, falling back to ProcessModel.BinName when
            // the request is null, empty or has no bin name.
            string binname = dto?.FirstOrDefault()?.BinName ??ProcessModel.BinName;
            var alternativeBinName = AlternativeBinLabelHelper.ProcessBinLabel(binname);

            // The format arguments are the item count, the total quantity and the processed bin
            // label.
            var message = string.Format(VelnovioMobileResource.Snackbar_PutToStock_SuccessMessage
                , ProcessModel.GetCountOfAllItems
                , ProcessModel.GetQuantityOfAllItems
                , alternativeBinName);
            Core.Snackbar.Show(message);

            Core.NotificationSoundsService.PlaySuccess();

            await Core.Navigation.PopToRoot();
        }
    }
}
