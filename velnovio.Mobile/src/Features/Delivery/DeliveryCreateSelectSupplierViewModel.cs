/*
 * Drives the supplier-picking step of a delivery process over a supplier list that must already be
 * in the shared process model. Typing into the search box refreshes a filtered copy of that list.
 * Picking a supplier stores it and runs the continue command, which fetches that supplier's open
 * orders for the configured location. The orders are then copied into the process model, which is
 * passed on to the order-selection page.
 */
using System.Threading.Tasks;
using velnovio.Mobile.Core;
using velnovio.Mobile.Core.Mvvm;
using velnovio.Mobile.Interfaces.Core.Services;
using velnovio.MobileShared.Core;
using velnovio.MobileShared.Interfaces;
using velnovio.MobileShared.ServiceClient.Interfaces;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using velnovio.Infrastructure.Common.Standard.Dtos.Supplier;
using velnovio.MobileShared.Models.Delivery;

namespace velnovio.Mobile.Features.Delivery
{
    public class DeliveryCreateSelectSupplierViewModel : ProcessViewModelBase<DeliveryProcessModel>
    {
        private readonly ISuppliersServiceClient _suppliersService;
        private readonly IAppSettings _appSettings;
        private ICommand _searchCommand;
        private string _searchText = string.Empty;
        private SupplierDto _selectedItem;

        public DeliveryCreateSelectSupplierViewModel(
            ICoreMobileServicesFactory coreFactory,
            ISuppliersServiceClient suppliersService,
            IAppSettings appSettings)
            : base(coreFactory)
        {
            _suppliersService = suppliersService;
            _appSettings = appSettings;

            ShouldBeepOnContinue = false;
        }

        protected override async Task<ValidationResult> OnContinueValidate()
        {
            // _selectedItem is filled by the SelectedItem setter just before it runs
            // ContinueCommand, so a supplier is expected here.
            var deliverySupplierOrders = await _suppliersService.GetOpenOrders(_selectedItem.Id, _appSettings.LocationCode);
            // When the service returns null, an empty ValidationResult comes back and the process
            // model is left untouched.
            if (deliverySupplierOrders is null)
            {
                return new ValidationResult();
            }

            ProcessModel.SelectedSupplier = _selectedItem;
            // Each order's number is kept both as a value and as text, with its external code as
            // text or null, and false as the last argument.
            ProcessModel.DeliverySupplierOrders = deliverySupplierOrders
                .Select(x => new DeliverySupplierOrderModel(x.OrderNumber, x.OrderNumber.ToString(), x.ExternalCode?.ToString(), false)).ToList();

            return null;
        }
        
        public override async Task OnContinue()
        {
            await CoreMethods.PushPageModel<DeliveryCreateSelectSupplierOrderViewModel>(ProcessModel);
        }

        public override void Init(object initData)
        {
            base.Init(initData);

            // SuppliersFiltered reads AllSuppliers without a null check, so a missing list fails
            // here instead.
            if (ProcessModel.AllSuppliers is null)
                throw new System.Exception("Suppliers are expected to be loaded already.");
        }

        public string SearchText
        {
            get => _searchText;
            set
            {
                _searchText = value;
                RaisePropertyChanged(nameof(SearchText));
                // Every edit re-runs the search, and the search only signals that
                // SuppliersFiltered changed, so the bound list rebuilds itself.
                if (SearchCommand.CanExecute(null))
                {
                    SearchCommand.Execute(null);
                }
            }
        }

        public ObservableCollection<SupplierDto> SuppliersFiltered
        {
            get
            {
                if (string.IsNullOrWhiteSpace(SearchText))
                {
                    return new ObservableCollection<SupplierDto>(ProcessModel.AllSuppliers);
                }
                // Both sides are lowercased, so this is a case-insensitive substring match: "acme"
                // matches "ACME Ltd". Each read builds a new collection.
                return new ObservableCollection<SupplierDto>(ProcessModel.AllSuppliers.Where(x => x.Name.ToLowerInvariant().Contains(SearchText.ToLowerInvariant())));
            }
        }

        public ICommand SearchCommand => _searchCommand ??= new VelnovioVoidCommand(() =>
            {
                RaisePropertyChanged(nameof(SuppliersFiltered));
            },
            this);

        public SupplierDto SelectedItem
        {
            // The getter always returns null, so the view never holds on to a selected supplier.
            get => null;
            set
            {
                // Null assignments, such as a view clearing its selection, are ignored and do not
                // trigger continue.
                if (value is null)
                    return;
                
                _selectedItem = value;
                RaisePropertyChanged(nameof(SelectedItem));
                ContinueCommand.Execute(value);
            }
        }
    }
}
