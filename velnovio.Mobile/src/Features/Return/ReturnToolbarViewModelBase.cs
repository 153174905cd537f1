/*
 * Builds the shared toolbar for the return steps, with two secondary items that are enabled only
 * while ProcessModel.CanFinishReturnCase is true. Finish marks the return as received through
 * IReturnService when it has an id. It then shows a success snackbar, plays a sound and resets
 * navigation to invoice entry with a new ReturnProcessModel. Attach images opens the image gallery
 * on the same process model. Subclasses get this toolbar together with the injected return
 * service.
 */
using velnovio.Mobile.Core;
using velnovio.Mobile.Features.Common.Base;
using velnovio.Mobile.Interfaces.Core.Services;
using velnovio.Mobile.Services.Return;
using velnovio.MobileShared.Interfaces.Core;
using velnovio.MobileShared.Resources;
using System.Collections.ObjectModel;
using Xamarin.Forms;

namespace velnovio.Mobile.Features.Return
{
    public abstract class ReturnToolbarViewModelBase : ToolbarProcessViewModelBase<ReturnProcessModel>
    {
        protected readonly IReturnService ReturnService;

        protected ReturnToolbarViewModelBase(ICoreMobileServicesFactory coreFactory, IReturnService returnService) : base(coreFactory)
        {
            ReturnService = returnService;
        }

        protected override ObservableCollection<ToolbarItem> GetToolbarItems()
        {
            // The cast passes null when the subclass does not implement IHaveActivityIndicator.
            var finishItem = new ToolbarItem
            {
                Text = VelnovioMobileResource.Return_Finish,
                Order = ToolbarItemOrder.Secondary,
                Command = new VelnovioTaskCommand(async arg =>
                {
                    // Without an id no status call is made, but the success message and the
                    // navigation still follow.
                    if (ProcessModel.Return?.Id != null)
                    {
                        await ReturnService.SetReceivedStatus(ProcessModel.Return.Id.Value);
                    }
                    
                    Core.Snackbar.Show(VelnovioMobileResource.Return_Message_Success);
                    Core.NotificationSoundsService.PlaySuccess();
                    // The fresh process model drops all state of the finished return.
                    await Core.Navigation.PopToNewRoot<ReturnEnterInvoiceViewModel>(new ReturnProcessModel());
                },
                arg => ProcessModel.CanFinishReturnCase, this as IHaveActivityIndicator)
            };

            var attachImages = new ToolbarItem
            {
                Text = VelnovioMobileResource.Return_Toolbar_AttachImages,
                Order = ToolbarItemOrder.Secondary,
                Command = new VelnovioTaskCommand(async arg => await CoreMethods.PushPageModel<ReturnImageGalleryViewModel>(ProcessModel, addToNavigation: true),
                    arg => ProcessModel.CanFinishReturnCase, this as IHaveActivityIndicator)
            };

            return new ObservableCollection<ToolbarItem>(new[] { finishItem, attachImages });
        }
    }
}
