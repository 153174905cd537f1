/*
 * Supplies the shared toolbar, close and reset behaviour for delivery screens that work on a
 * DeliveryProcessModel. GetToolbarItems builds secondary menu entries wired to lazily created
 * commands. The scanned-items entry opens a list page and is enabled only while the model holds
 * scanned items, so ReverseInit re-evaluates it when a pushed page returns. Closing asks for
 * confirmation, calls the delivery service, shows the outcome and pops to the root page.
 * HandleAddScannedItem maps the current model into a scanned item and locks the document number,
 * while Reset swaps in a fresh model of the same delivery type.
 */
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using AutoMapper;
using velnovio.Infrastructure.Common.Standard.Core;
using velnovio.Infrastructure.Common.Standard.Interfaces.Core;
using velnovio.Mobile.Core;
using velnovio.Mobile.Features.Common.Base;
using velnovio.Mobile.Interfaces.Core.Services;
using velnovio.Mobile.Services.Delivery;
using velnovio.MobileShared.Models.Common;
using velnovio.MobileShared.Resources;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace velnovio.Mobile.Features.Delivery
{
    [Preserve(AllMembers = true)]
    public abstract class DeliveryToolbarViewModelBase : ToolbarProcessViewModelBase<DeliveryProcessModel>, Fresh.Interfaces.IResettableViewModel
    {
        protected readonly IDeliveryService DeliveryService;
        private IVelnovioCommand _scannedItemsChangeCommand;
        private IVelnovioCommand _closeDeliveryCommand;

        protected DeliveryToolbarViewModelBase(ICoreMobileServicesFactory coreFactory, IDeliveryService deliveryService)
            : base(coreFactory)
        {
            DeliveryService = deliveryService;
        }

        protected override ObservableCollection<ToolbarItem> GetToolbarItems()
        {
            var toolbarItems = new ObservableCollection<ToolbarItem>();

            var scannedItemsToolbarItem = new ToolbarItem
            {
                Text = VelnovioMobileResource.General_ScannedItems,
                Order = ToolbarItemOrder.Secondary,
                Command = ScannedItemsChangeCommand,
            };

            var restartProcessToolbarItem = new ToolbarItem
            {
                Text = VelnovioMobileResource.General_RestartProgram,
                Order = ToolbarItemOrder.Secondary,
                Command = new VelnovioTaskCommand(arg => RestartProcess(), _ => true, this)
            };

            var closeDeliveryToolbarItem = new ToolbarItem
            {
                Text = VelnovioMobileResource.Delivery_CloseDelivery_Title,
                Order = ToolbarItemOrder.Secondary,
                Command = CloseDeliveryCommand
            };

            // On-demand deliveries get no scanned-items entry; restart and close are always added,
            // in that order, after it.
            if (!ProcessModel.IsOnDemand)
                toolbarItems.Add(scannedItemsToolbarItem);

            toolbarItems.Add(restartProcessToolbarItem);
            toolbarItems.Add(closeDeliveryToolbarItem);

            return toolbarItems;
        }

        public override void ReverseInit(object returnedData)
        {
            base.ReverseInit(returnedData);

            // The returning page may have changed ProcessModel.ScannedItems, so the enabled state
            // is recomputed here; otherwise the entry keeps the state it had before navigating.
            ScannedItemsChangeCommand.ChangeCanExecute();
        }

        /// <summary>
        /// Created once and cached, so the toolbar entry and ReverseInit act on the same command
        /// instance; the lambdas read ProcessModel when they run, so they follow a model replaced
        /// by Reset.
        /// </summary>
        protected IVelnovioCommand ScannedItemsChangeCommand =>
            _scannedItemsChangeCommand ?? (_scannedItemsChangeCommand =
                new VelnovioTaskCommand(
                    _ => CoreMethods.PushPageModel<DeliveryScannedItemsViewModel>(ProcessModel),
                    _ => ProcessModel.ScannedItems.Any(), this));

        protected IVelnovioCommand CloseDeliveryCommand =>
            _closeDeliveryCommand ?? (_closeDeliveryCommand =
                new VelnovioTaskCommand(arg => UnlockAndClose(), _ => true, this));

        private async Task UnlockAndClose()
        {
            // Declining the dialog returns before any service call, message or navigation.
            if (!await Core.Alerts.ContinueCancel(
                VelnovioMobileResource.Delivery_CloseDelivery_Title,
                VelnovioMobileResource.Delivery_CloseDelivery, confirmIsDestructive: false))
                return;

            // Navigation to the root happens on both success and failure; only the snackbar text
            // differs.
            var resultMessage = await DeliveryService.UnlockAndClose(ProcessModel.DeliveryDetail.Id)
                ? string.Format(VelnovioMobileResource.Delivery_SuccessfullyClosed, ProcessModel.DeliveryDocumentNr)
                : "Error occured while closing the delivery";

            Core.Snackbar.Show(resultMessage);
            await Core.Navigation.PopToRoot(animated: true);
        }

        protected void HandleAddScannedItem()
        {
            var mapper = ServiceLocator.Instance.Resolve<IMapper>();
            var scannedItem = mapper.Map<ScannedItemModel>(ProcessModel);

            ProcessModel.AddScannedItem(scannedItem);

            // Once a scanned item has been added, the document number can no longer be edited;
            // only Reset makes it editable again.
            if (ProcessModel.DocumentNrEditable)
                ProcessModel.DocumentNrEditable = false;
        }

        public virtual void Reset()
        {
            // The whole model is replaced rather than cleared, carrying over only DeliveryType.
            ProcessModel = new DeliveryProcessModel(ProcessModel.DeliveryType)
            {
                DocumentNrEditable = true
            };
        }
    }
}
