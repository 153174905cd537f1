/*
 * Lets the user choose among supplier orders already loaded into the shared DeliveryProcessModel
 * and starts a delivery from that choice. During continue validation, the ids of the selected
 * orders are sent to create a delivery from a template. With none selected, a plain delivery is
 * created for the app's location and the chosen supplier. A returned delivery is stored on the
 * process model and a lock on it is attempted. OnContinue then loads its lines and pushes the
 * quantity page with the same model.
 */
using velnovio.Infrastructure.Common.Standard.Dtos.Delivery;
using velnovio.Mobile.Core;
using velnovio.Mobile.Core.Mvvm;
using velnovio.Mobile.Interfaces.Core.Services;
using velnovio.Mobile.Services.Delivery;
using velnovio.MobileShared.Core;
using velnovio.MobileShared.Interfaces;
using velnovio.MobileShared.Models.Delivery;
using velnovio.MobileShared.ServiceClient.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace velnovio.Mobile.Features.Delivery
{
    public class DeliveryCreateSelectSupplierOrderViewModel : ProcessViewModelBase<DeliveryProcessModel>
    {
        private readonly IGoodsReceiptServiceClient _deliveriesServiceClient;
        private readonly IDeliveryService _deliveryService;
        private readonly IAppSettings _appSettings;

        public DeliveryCreateSelectSupplierOrderViewModel(
            ICoreMobileServicesFactory coreFactory,
            IGoodsReceiptServiceClient deliveriesServiceClient,
            IDeliveryService deliveryService,
            IAppSettings appSettings)
            : base(coreFactory)
        {
            _deliveriesServiceClient = deliveriesServiceClient;
            _deliveryService = deliveryService;
            _appSettings = appSettings;
            ShouldBeepOnContinue = false;
        }

        public override void Init(object initData)
        {
            base.Init(initData);
            // Init demands the loaded list here because the other members read
            // DeliverySupplierOrders without null checks.
            if (ProcessModel.DeliverySupplierOrders == null)
            {
                throw new Exception("DeliverySupplierOrdersModel are expected to be loaded already.");
            }

            // HasNoSupplierOrders is computed and has no setter, so bindings must be told here to
            // read it again.
            RaisePropertyChanged(nameof(HasNoSupplierOrders));
        }

        public IList<DeliverySupplierOrderModel> DeliverySupplierOrders => ProcessModel.DeliverySupplierOrders;

        /// <summary>
        /// True for a null or empty list, and also when the first entry itself is null.
        /// </summary>
        public bool HasNoSupplierOrders => DeliverySupplierOrders?.FirstOrDefault() == null;

        // Get Selected Supplier Orders
        protected override async Task<ValidationResult> OnContinueValidate()
        {
            // Ids become strings, e.g. selected orders 12 and 40 give ["12", "40"].
            var selectedSupplierOrders = DeliverySupplierOrders
                .Where(x => x.IsSelected)
                .Select(x => x.Id.ToString())
                .ToList();

            var dto = selectedSupplierOrders.Any()
                ? await CreateFromTemplate(selectedSupplierOrders)
                : await CreateWithoutTemplate();
            // With no delivery returned, a new ValidationResult is returned; DeliveryDetail is not
            // set and no lock is attempted.
            if (dto == null)
            {
                return new ValidationResult();
            }

            ProcessModel.DeliveryDetail = dto;
            // The outcome of the lock attempt is passed back as the validation result.
            return await _deliveryService.TryLockDelivery(ProcessModel.DeliveryDetail);
        }

        public override async Task OnContinue()
        {
            ProcessModel.DocumentNrEditable = false;
            // Reads the delivery Id that OnContinueValidate stored in DeliveryDetail.
            ProcessModel.DeliveryLines = await _deliveriesServiceClient.GetItems(ProcessModel.DeliveryDetail.Id);
            await CoreMethods.PushPageModel<DeliveryEnterQuantityAndItemOrBinViewModel>(ProcessModel);
        }

        private Task<DeliveryDetailDto?> CreateWithoutTemplate()
        {
            var deliveryCreateDto = new DeliveryCreateDto
            {
                LocationCode = _appSettings.LocationCode,
                SupplierCode = ProcessModel.SelectedSupplier.Code
            };

            return _deliveriesServiceClient.Create(deliveryCreateDto);
        }

        private Task<DeliveryDetailDto?> CreateFromTemplate(List<string> selectedSupplierOrders)
        {
            var deliveryCreateFromTemplateDto = new DeliveryCreateByTemplateDto
            {
                LocationCode = _appSettings.LocationCode,
                SupplierOrders = selectedSupplierOrders
            };

            return _deliveriesServiceClient.CreateFromTemplate(deliveryCreateFromTemplateDto);
        }

        private ICommand _itemToggleChanged;
        /// <summary>
        /// Built once on first use; each toggle of an order makes the Continue command re-check
        /// whether it can run.
        /// </summary>
        public ICommand ItemToggleChanged => _itemToggleChanged ??= new VelnovioVoidCommand(() =>
        {
            ContinueCommand.ChangeCanExecute();
        }, this);
    }
}
