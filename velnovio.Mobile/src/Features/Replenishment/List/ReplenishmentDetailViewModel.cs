/*
 * Shows one replenishment document from the process model and offers a toolbar action that deletes
 * it. Init hands the init data to the base class first, then raises a change for the ready-to-put
 * flag so bindings read it against the current document. The delete path runs in a fixed order. It
 * calls the service with the document's Id, shows a snackbar naming the document number, pops this
 * page and only then clears ProcessModel.
 */
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Windows.Input;
using velnovio.Infrastructure.Common.Standard.Enums.Replenishment;
using velnovio.Mobile.Core;
using velnovio.Mobile.Features.Common.Base;
using velnovio.Mobile.Features.Replenishment.ProcessModel;
using velnovio.Mobile.Interfaces.Core.Services;
using velnovio.MobileShared.Core;
using velnovio.MobileShared.Resources;
using velnovio.MobileShared.Services.Replenishment;
using Xamarin.Forms;

namespace velnovio.Mobile.Features.Replenishment.List
{
    public class ReplenishmentDetailViewModel : ToolbarProcessViewModelBase<ReplenishmentProcessModelBase>
    {
        /// <summary>
        /// Lazy, so the service is resolved only when Value is first read, which here happens only
        /// on delete.
        /// </summary>
        protected readonly Lazy<IReplenishmentService> _replenishmentService;
        
        private ICommand _deleteReplenishmentCommand;
        
        public ReplenishmentDetailViewModel(ICoreMobileServicesFactory coreFactory, Lazy<IReplenishmentService> replenishmentService) : base(coreFactory)
        {
            _replenishmentService = replenishmentService;
        }

        public override void Init(object initData)
        {
            base.Init(initData);
            
            // Raised after base.Init so bindings re-read the flag once the document is in place;
            // reading it needs ProcessModel and its ReplenishmentDocument to be non-null.
            RaisePropertyChanged(nameof(IsDocumentReadyToPut));
        }

        public override Task OnContinue()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// One secondary item, shown in the toolbar's overflow area, bound to the delete command so
        /// its enabled state follows that command's can-execute check.
        /// </summary>
        protected override ObservableCollection<ToolbarItem> GetToolbarItems()
        {
            var toolbarItems = new ObservableCollection<ToolbarItem>
            {
                new ToolbarItem()
                {
                    Text = VelnovioMobileResource.Replenishment_Detail_DeleteReplenishment,
                    Order = ToolbarItemOrder.Secondary,
                    Command = DeleteReplenishmentCommand
                }
            };

            return toolbarItems;
        }

        protected override Task<ValidationResult> OnContinueValidate()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// The document number is read for the snackbar before ProcessModel is set to null, and
        /// ProcessModel is cleared only after the page has been popped.
        /// </summary>
        private async Task DeleteReplenishment()
        {
            await _replenishmentService.Value.DeleteReplenishment(ProcessModel.ReplenishmentDocument.Id);
            
            Core.Snackbar.Show(string.Format(VelnovioMobileResource.Replenishment_Detail_DeleteReplenishmentMsg, ProcessModel.ReplenishmentDocument.DocumentNumber));

            await CoreMethods.PopPageModel();

            ProcessModel = null;
        }
        
        /// <summary>
        /// Deleting is enabled only for documents not started yet (New); the command asks again
        /// when the delete has run, after ProcessModel is set to null, and then reads false.
        /// </summary>
        public ICommand DeleteReplenishmentCommand => _deleteReplenishmentCommand ?? (_deleteReplenishmentCommand = new VelnovioTaskCommand(args => DeleteReplenishment(), args => ProcessModel?.ReplenishmentDocument.Status == ReplenishmentStatusEnum.New));

        /// <summary>
        /// True only for status ReadyToPut; any other status reads as not ready.
        /// </summary>
        public bool IsDocumentReadyToPut => ProcessModel.ReplenishmentDocument.Status == ReplenishmentStatusEnum.ReadyToPut;
    }
}
