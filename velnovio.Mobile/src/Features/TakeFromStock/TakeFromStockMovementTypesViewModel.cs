/*
 * Lists the stock movement types held on the process model and completes a take-from-stock run
 * when one is picked. Picking a type builds the operation DTO with that type, the location code
 * and the user name. The DTO is sent through the items service client behind an activity
 * indicator. On success the app returns to the root with a message, and otherwise it goes back to
 * the quantity screen.
 */
using velnovio.Infrastructure.Common.Standard.Exceptions;
using velnovio.Mobile.Core.Mvvm;
using velnovio.Mobile.Features.Common.BasicStockOperations;
using velnovio.Mobile.Interfaces.Core.Services;
using velnovio.MobileShared;
using velnovio.MobileShared.Core;
using velnovio.MobileShared.Helpers;
using velnovio.MobileShared.Interfaces;
using velnovio.MobileShared.Models.Common;
using velnovio.MobileShared.Resources;
using velnovio.MobileShared.ServiceClient.Interfaces;
using velnovio.MobileShared.Services.Authentication;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;


namespace velnovio.Mobile.Features.TakeFromStock
{
    public class TakeFromStockMovementTypesViewModel : ProcessViewModelBase<BasicStockOperationProcessModel>
    {
        private readonly IItemsServiceClient _itemsServiceClient;
        private readonly IAuthenticationService _authenticationService;
        private readonly IAppSettings _appSettings;

        public TakeFromStockMovementTypesViewModel(ICoreMobileServicesFactory coreFactory, IItemsServiceClient itemsServiceClient, IAuthenticationService authenticationService, IAppSettings appSettings) : base(coreFactory)
        {
            _itemsServiceClient = itemsServiceClient;
            _authenticationService = authenticationService;
            _appSettings = appSettings;
        }

        public override void Init(object initData)
        {
            base.Init(initData);
            // The list comes from the process model passed in by the previous page and is not
            // fetched here.
            StockMovementTypes = ProcessModel.StockMovementTypes;
        }

        protected override Task<ValidationResult> OnContinueValidate()
        {
            throw new System.NotImplementedException("TakeFromStockMovementTypesViewModel does not implement OnContinueValidate event.");
        }

        public override Task OnContinue()
        {
            throw new System.NotImplementedException("TakeFromStockMovementTypesViewModel does not implement OnContinue event.");
        }

        public IList<StockMovementTypeModel> StockMovementTypes { get; set; }

        public StockMovementTypeModel SelectedItem
        {
            // Reading always gives null, and setting hands the chosen type to ProcessSelection.
            get => null;
            set => ProcessSelection(value);
        }


        private async Task ProcessSelection(StockMovementTypeModel selectedItem)
        {
            // Nothing is sent for a null selection.
            if (selectedItem == null)
            {
                return;
            }

            var dto = ProcessModel.ToDto(selectedItem.OperationId, selectedItem.Id, _appSettings.LocationCode, _authenticationService.User.Username);
            var success = false;

            try
            {
                // A service client exception is shown as a warning and leaves success false, so it
                // takes the same path as a false result.
                success = await this.RunWithActivityIndicator(() => _itemsServiceClient.TakeFromStock(dto), "Taking from stock");
            }
            catch (VelnovioServiceClientException e)
            {
                await Core.Alerts.WarningOk(e.Message, true);
            }

            if (!success)
            {
                // The quantity screen is pushed again with the same ProcessModel, and then this
                // page is removed from navigation so going back does not return to the type list.
                await CoreMethods.PushPageModel<TakeFromStockEnterQtyAndItemOrBinViewModel>(ProcessModel, false, true);
                CoreMethods.RemoveFromNavigation<TakeFromStockMovementTypesViewModel>();
                return;
            }

            // Builds the same message as the quantity screen's finish path, with the bin taken
            // from the first DTO entry or else from the process model.
            var binName = dto?.FirstOrDefault()?.BinName ?? ProcessModel.BinName;
            var binLabel = AlternativeBinLabelHelper.ProcessBinLabel(binName);
            var message = string.Format(VelnovioMobileResource.Snackbar_TakeFromStock_SuccessMessage, ProcessModel.GetQuantityOfAllItems, binLabel);
            Core.Snackbar.Show(message);
            Core.NotificationSoundsService.PlaySuccess();
            // After the success sound, popping to the root ends the process.
            await Core.Navigation.PopToRoot();

        }
    }
}
