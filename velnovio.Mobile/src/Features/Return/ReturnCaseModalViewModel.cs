/*
 * Shows a modal listing the invoice's open return cases, from which the user either picks an
 * existing case or starts a new one. Both paths end in OnContinue, which opens the invoice-items
 * page with the shared ProcessModel and then closes this modal. Picking a case first stores it on
 * ProcessModel and sets ReturnCaseCreated.
 */
using velnovio.Infrastructure.Common.Standard.Dtos.Returns;
using velnovio.Mobile.Core;
using velnovio.Mobile.Core.Mvvm;
using velnovio.Mobile.Interfaces.Core.Services;
using velnovio.MobileShared.Core;
using velnovio.MobileShared.Resources;
using System.Threading.Tasks;
using System.Windows.Input;

namespace velnovio.Mobile.Features.Return
{
    public class ReturnCaseModalViewModel : ProcessViewModelBase<ReturnProcessModel>
    {
        private ICommand _closeModalCommand;
        private ICommand _createNewReturnCaseModalCommand;

        public ReturnCaseModalViewModel(ICoreMobileServicesFactory coreFactory) : base(coreFactory)
        {
            ShouldBeepOnContinue = false;
        }

        protected override Task<ValidationResult> OnContinueValidate()
        {
            return null;
        }

        public override async Task OnContinue()
        {
            // The same ProcessModel is handed to the next page before this modal is popped, so the
            // chosen Return and its flag carry over.
            await CoreMethods.PushPageModel<ReturnInvoiceItemsViewModel>(ProcessModel);
            await CoreMethods.PopPageModel(true);
        }

        public ICommand CloseModalCommand => _closeModalCommand ??
            (_closeModalCommand = new VelnovioTaskCommand(args => CoreMethods.PopPageModel(true), null, null, null));

        public ICommand CreateNewReturnCaseModalCommand => _createNewReturnCaseModalCommand ??
            (_createNewReturnCaseModalCommand = new VelnovioTaskCommand(args => OnContinue(), null, null, null));

        public string InvoiceHasOpenReturnCasesText =>
            string.Format(VelnovioMobileResource.Return_InvoiceHasReturns, ProcessModel.Invoice.InvoiceNumber);

        /// <summary>
        /// Each open case is given 45 units, so 3 cases give "135".
        /// </summary>
        public string ListViewHeight => (ProcessModel.OpenReturnCases.Count * 45).ToString();

        public ReturnDto SelectedItem
        {
            // The getter always returns null, so no row stays marked as selected.
            get => null;
            set
            {
                if (value == null) return;
                ProcessSelection(value);
            }
        }

        private async Task ProcessSelection(ReturnDto dto)
        {
            ProcessModel.Return = dto;
            ProcessModel.ReturnCaseCreated = true;
            await OnContinue();
        }
    }
}
