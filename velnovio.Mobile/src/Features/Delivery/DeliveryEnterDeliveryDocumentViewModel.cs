/*
 * Shows the current user's locked deliveries at the configured location and lets the user type or
 * pick a delivery number before continuing. Init requires a process model, then loads the locked
 * list through the goods-receipt client. On continue, if the document number is editable, it
 * fetches the delivery by header number and accepts only NEW deliveries. It then locks the
 * delivery through the delivery service and loads its lines into the shared ProcessModel before
 * pushing the quantity page. Returning to this page resets the process model and reloads the
 * locked list.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using velnovio.Infrastructure.Common.Standard.Dtos.Delivery;
using velnovio.Infrastructure.Common.Standard.Enums;
using velnovio.Infrastructure.Common.Standard.Helpers;
using velnovio.Mobile.Core;
using velnovio.Mobile.Core.Mvvm;
using velnovio.Mobile.Fresh.Interfaces;
using velnovio.Mobile.Interfaces.Core.Services;
using velnovio.Mobile.Services.Delivery;
using velnovio.MobileShared.Core;
using velnovio.MobileShared.Interfaces;
using velnovio.MobileShared.Resources;
using velnovio.MobileShared.ServiceClient.Interfaces;
using velnovio.MobileShared.Services.Authentication;
using velnovio.MobileShared.Services.Supplier;

namespace velnovio.Mobile.Features.Delivery
{
  public class DeliveryEnterDeliveryDocumentViewModel : ProcessViewModelBase<DeliveryProcessModel>, IResettableViewModel
  {
    #region members

    private readonly IGoodsReceiptServiceClient _deliveriesServiceClient;

    readonly IDeliveryService _deliveryService;
    readonly Lazy<IAuthenticationService> _authenticationService;
    readonly Lazy<ISupplierService> _supplierService;
    readonly Lazy<IAppSettings> _appSettings;

    private string _deliveryDocument;
    private bool _hasNoOpenDeliveries;
    private ICommand _newDeliveryCommand;
    private ICommand _getLockedDeliveriesCommand;

    #endregion

    #region ctor

    public DeliveryEnterDeliveryDocumentViewModel(ICoreMobileServicesFactory coreFactory, IGoodsReceiptServiceClient deliveriesServiceClient, IDeliveryService deliveryService, Lazy<IAuthenticationService> authenticationService, Lazy<ISupplierService> supplierService, Lazy<IAppSettings> appSettings)
      : base(coreFactory)
    {
      _deliveriesServiceClient = deliveriesServiceClient;
      _deliveryService = deliveryService;
      _authenticationService = authenticationService;
      _supplierService = supplierService;
      _appSettings = appSettings;
      // The collection is created once and later cleared and refilled, so bindings keep the same
      // instance.
      LockedDeliveries = new ObservableCollection<DeliveryDetailDto>();
    }

    #endregion

    #region methods

    public override void Init(object initData)
    {
      // Null initData throws here, before base.Init stores the ProcessModel that Reset and the
      // continue checks read.
      initData.ThrowIfNull($"{nameof(Delivery)} expects {nameof(ProcessModel)} always, due to two different types of deliveries.");
      base.Init(initData);
      GetLockedDeliveriesCommand.Execute(null);
    }

    public async Task GetLockedDeliveries()
    {
      var lockedDeliveries = await _deliveriesServiceClient.GetLocked(_appSettings.Value.LocationCode, _authenticationService.Value.User.Username);

      LockedDeliveries.Clear();
      // A null result and an empty result both set this to true. For example, a null result gives
      // true and adds nothing, while a list of two deliveries gives false and adds both.
      HasNoOpenDeliveries = lockedDeliveries?.FirstOrDefault() == null;
      if (!HasNoOpenDeliveries && lockedDeliveries != null)
      {
        foreach (var lockedDelivery in lockedDeliveries)
          LockedDeliveries.Add(lockedDelivery);
      }
    }

    public override void ReverseInit(object returnedData)
    {
      // After the base handling, Reset discards the previous process state.
      base.ReverseInit(returnedData);

      //reset page
      Reset();
    }

    #endregion

    #region VelnovioViewModelBase

    protected override async Task<ValidationResult> OnContinueValidate()
    {
      //From main page so get delivery first
      if (ProcessModel.DocumentNrEditable)
      {
        // Value throws on a null id; this relies on CanContinue having required a numeric document
        // number.
        var deliveryDocument = await _deliveriesServiceClient.GetByHeaderNr(DeliveryDocumentId.Value, _appSettings.Value.LocationCode);

        //just check if not null, because of lock
        if (deliveryDocument == null)
          return new ValidationResult(string.Format(VelnovioMobileResource.Delivery_Message_NotExists, DeliveryDocumentId.Value));

        if (deliveryDocument.Status != DeliveryStatusEnum.NEW) //only open delivery is allowed to continue
          return new ValidationResult(VelnovioMobileResource.Delivery_OnlyNewCanOpen);

        // The delivery is kept on the process model only after it passes the existence and
        // NEW-status checks.
        ProcessModel.DeliveryDetail = deliveryDocument;

        var validationResult = await _deliveryService.TryLockDelivery(ProcessModel.DeliveryDetail);

        // A non-null result from TryLockDelivery is a failure and stops continuing; null lets it
        // go on.
        if (validationResult != null)
          return validationResult;

        // Lines are loaded only once the lock has succeeded.
        ProcessModel.DeliveryLines = await _deliveriesServiceClient.GetItems(ProcessModel.DeliveryDetail.Id);
      }

      // A null result means validation passed, including the non-editable case, which skips every
      // fetch.
      return null;
    }

    public override async Task OnContinue()
    {
      await CoreMethods.PushPageModel<DeliveryEnterQuantityAndItemOrBinViewModel>(ProcessModel);
    }

    public override bool CanContinue(object param)
    {
      // For example, "42" enables continue, while "12a" or null disables it.
      return DeliveryDocumentId != null;
    }

    //NewDeliveryCommand
    public ICommand NewDeliveryCommand => _newDeliveryCommand ?? (_newDeliveryCommand = new VelnovioTaskCommand(arg => GoToNewDeliveryAsync(), arg => ProcessModel.DocumentNrEditable, this));

    public ICommand GetLockedDeliveriesCommand => _getLockedDeliveriesCommand ?? (_getLockedDeliveriesCommand = new VelnovioTaskCommand(arg => GetLockedDeliveries()));

    private async Task GoToNewDeliveryAsync()
    {
      ProcessModel.AllSuppliers = await _supplierService.Value.GetSuppliersCached();

      // A null supplier list stops navigation without a message.
      if (ProcessModel.AllSuppliers == null)
        return;

      await CoreMethods.PushPageModel<DeliveryCreateSelectSupplierViewModel>(ProcessModel);
    }

    #endregion

    public string DeliveryDocument
    {
      get => _deliveryDocument;
      set
      {
        _deliveryDocument = value;
        RaisePropertyChanged(nameof(DeliveryDocument));
        // Continue availability is re-evaluated after each text change.
        ChangeContinueCanExecute();
      }
    }

    public int? DeliveryDocumentId
    {
      get
      {
        // "42" gives 42, while null or "abc" gives null.
        bool isNumeric = int.TryParse(DeliveryDocument, out var deliveryDocumentId);
        return isNumeric ? deliveryDocumentId : (int?)null;
      }
    }

    public ObservableCollection<DeliveryDetailDto> LockedDeliveries { get; set; }

    public bool HasNoOpenDeliveries
    {
      get => _hasNoOpenDeliveries;
      private set
      {
        _hasNoOpenDeliveries = value;
        RaisePropertyChanged(nameof(HasNoOpenDeliveries));
      }
    }

    public DeliveryDetailDto SelectedItem
    {
      // The getter always returns null, so a tapped item never stays selected and the same item
      // can be tapped again.
      get => null;
      set
      {
        ProcessSelection(value);
        RaisePropertyChanged(nameof(SelectedItem));
      }
    }

    private void ProcessSelection(DeliveryDetailDto selectedItem)
    {
      // A null item or a null delivery number is ignored.
      if (selectedItem?.DeliveryNumber == null)
        return;

      DeliveryDocument = selectedItem.DeliveryNumber.ToString();
      // Picking an item fills the number and continues at once, running the same validation as
      // typing it.
      ContinueCommand.Execute(null);
    }

    //reset usefull when going back after creating and delivery, and going to another delivery,
    //keeps some properties from last delivery
    //but if going with the backbutton or menu continue, all properties are new
    public void Reset()
    {
      DeliveryDocument = null;
      // Only DeliveryType carries over from the previous process model, and the number becomes
      // editable again.
      ProcessModel = new DeliveryProcessModel(ProcessModel.DeliveryType) {DocumentNrEditable = true};
      // This passes null to ProcessSelection, which returns early, so it only raises the property
      // change.
      SelectedItem = null;
      //so we're safe
      GetLockedDeliveriesCommand.Execute(null);
    }
  }
}
