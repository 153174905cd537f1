/*
 * View model for a delivery step where the user enters a serial number, batch number and
 * best-before date for each unit of an item. Continue checks that the serial is unique, records
 * one scanned unit and either clears the page for the next unit or returns once the ordered
 * quantity is reached. On-demand deliveries skip recording and go on to bin entry instead. The
 * entered values live in ProcessModel.ItemInfo, so pages sharing that model see them, and each
 * setter re-evaluates whether Continue is enabled.
 */
using AutoMapper;
using velnovio.Infrastructure.Common.Standard.Interfaces.Core;
using velnovio.Mobile.Core;
using velnovio.Mobile.Interfaces.Core.Services;
using velnovio.Mobile.Services.Delivery;
using velnovio.MobileShared.Core;
using velnovio.MobileShared.Models.Common;
using velnovio.MobileShared.Resources;
using velnovio.MobileShared.ServiceClient.Interfaces;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace velnovio.Mobile.Features.Delivery
{
    public class DeliveryEnterBatchManagementAndSerialViewModel : DeliveryToolbarViewModelBase
    {
        private readonly Lazy<ICustomerOrderServiceClient> _customerOrderServiceClient;
        private readonly IMapper _mapper;
        /// <summary>
        /// Counts the unit being entered, not the units finished, so it starts at 1.
        /// </summary>
        public int _itemsScanned = 1;
        private IVelnovioCommand _finishScanningCommand;

        public DeliveryEnterBatchManagementAndSerialViewModel(
            ICoreMobileServicesFactory coreFactory,
            IDeliveryService deliveryService, 
            Lazy<ICustomerOrderServiceClient> customerOrderServiceClient,
            IMapper mapper) : base(coreFactory, deliveryService)
        {
            _customerOrderServiceClient = customerOrderServiceClient;
            _mapper = mapper;
        }

        protected override async Task<ValidationResult> OnContinueValidate()
        {
            var isUnique = await _customerOrderServiceClient.Value.IsSerialNumberUnique(SerialNumber, ProcessModel.ItemInfo.Id.ToString());
            // Also rejects a serial already recorded for this item in this process, even when the
            // server still reports it as unique.
            var dbItem = ProcessModel.ScannedItems.FirstOrDefault(x => x.Key.SerialNumber == SerialNumber &&  x.Key.ItemId == ProcessModel.ItemInfo.Id);
            if (isUnique && dbItem == null)
            {
                // A null result is returned only when both checks pass.
                return (null);
            }
            return new ValidationResult(VelnovioMobileResource.PickToBox_Alert_SerialNumberNotUnique);
        }

        public override async Task OnContinue()
        {
            if (!ProcessModel.IsOnDemand)
            {
                // Each Continue records exactly one unit.
                HandleAddScannedItemWithQuantity(1);

                if (ItemsScanned < ProcessModel.Quantity)
                {
                    SerialNumber = string.Empty;
                    // Clears the serial and re-initialises with the same model, so the next unit
                    // is entered on this page.
                    Init(ProcessModel);
                    Core.Navigation.NotifySamePageRebound();
                }
                else
                {
                    await CoreMethods.PopPageModel(ProcessModel);
                }

                // Incremented after the comparison. With Quantity 3, continues at 1 and 2 reset
                // the page, and the third continue pops.
                ItemsScanned++;
            }
            else 
            {
                await CoreMethods.PushPageModel<OnDemandDeliveryEnterBinViewModel>(ProcessModel);
            }
        }

        public override bool CanContinue(object param)
        {
            // Continue also needs any required batch number or best-before date to be filled.
            return !string.IsNullOrEmpty(SerialNumber) && !ProcessModel.ItemInfo.BatchNumber.IsRequiredAndEmpty && !ProcessModel.ItemInfo.BestBeforeDate.IsRequiredAndEmpty;
        }

        /// <summary>
        /// Created on first access and cached.
        /// </summary>
        public IVelnovioCommand FinishScanningCommand => _finishScanningCommand ?? (_finishScanningCommand = new VelnovioTaskCommand(arg => FinishScanningAndClose(), arg => true, this));

        private async Task FinishScanningAndClose()
        {
            // Cancelling leaves the page open. Confirming returns with only the units recorded so
            // far, which may be fewer than Quantity.
            var shouldContine = await Core.Alerts.ContinueCancel(
                VelnovioMobileResource.SerialNumber_FinishScanning_Title,
                VelnovioMobileResource.SerialNumber_FinishScanning);
            if (!shouldContine)
                return;

            await CoreMethods.PopPageModel(ProcessModel);
        }

        public string SerialNumber
        {
            get { return ProcessModel.ItemInfo.SerialNumber.Value; }
            set
            {
                ProcessModel.ItemInfo.SerialNumber.Value = value;
                RaisePropertyChanged(nameof(SerialNumber));
                ChangeContinueCanExecute();
            }
        }

        public string BatchNumber
        {
            get { return ProcessModel.ItemInfo.BatchNumber.Value; }
            set
            {
                ProcessModel.ItemInfo.BatchNumber.Value = value;
                RaisePropertyChanged(nameof(BatchNumber));
                ChangeContinueCanExecute();
            }
        }

        public DateTime? BestBeforeDate
        {
            get { return ProcessModel.ItemInfo.BestBeforeDate?.Value; }
            set
            {
                ProcessModel.ItemInfo.BestBeforeDate.Value = value;
                RaisePropertyChanged(nameof(BestBeforeDate));
                ChangeContinueCanExecute();
            }
        }

        public int ItemsScanned
        {
            get {  return _itemsScanned; }
            // Assigning ItemsScannedCount only raises its change notification; the assigned value
            // is ignored.
            set { _itemsScanned = value; RaisePropertyChanged(nameof(ItemsScanned)); ItemsScannedCount = string.Empty; }
        }

        public string ItemsScannedCount
        {
            // For example, "2/5" while the second of five units is being entered.
            get { return $"{ _itemsScanned }/{ ProcessModel.Quantity }"; }
            set { RaisePropertyChanged(nameof(ItemsScannedCount)); }
        }

        protected void HandleAddScannedItemWithQuantity(int quantity)
        {
            // Maps the whole process model, including the fields just entered, into a new scanned
            // item.
            var scannedItem = _mapper.Map<ScannedItemModel>(ProcessModel);
            scannedItem.Quantity = quantity;

            ProcessModel.AddScannedItem(scannedItem);
            
            // Once an item has been scanned, the document number can no longer be edited.
            if (ProcessModel.DocumentNrEditable)
            {
                ProcessModel.DocumentNrEditable = false;
            }
        }

    }
}
