/*
 * Lets the user pick a stock movement type from the list held in the process model and returns the
 * choice by popping the page. Init copies the list from ProcessModel, and a selection bound to
 * SelectedItem runs ProcessSelection, which pops with the chosen model. Continue does nothing and
 * its validation always passes.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using velnovio.Mobile.Core;
using velnovio.Mobile.Core.Mvvm;
using velnovio.Mobile.Interfaces.Core.Services;
using velnovio.MobileShared.Core;
using velnovio.MobileShared.Models.Common;
using velnovio.MobileShared.Resources;
using Xamarin.Forms;

namespace velnovio.Mobile.Features.Common.BasicStockOperations
{
    public class PreselectStockMovementTypeViewModel : ProcessViewModelBase<BasicStockOperationProcessModel>
    {
        public PreselectStockMovementTypeViewModel(ICoreMobileServicesFactory coreFactory) : base(coreFactory)
        {
        }

        public IList<StockMovementTypeModel> StockMovementTypes { get; set; }

        /// <summary>
        /// The getter always returns null. The setter starts ProcessSelection without awaiting it.
        /// </summary>
        public StockMovementTypeModel SelectedItem
        {
            get => null;
            set => ProcessSelection(value);
        }

        public override void Init(object initData)
        {
            base.Init(initData);
            // The list is read once at Init; later changes to the process model's property are not
            // picked up.
            StockMovementTypes = ProcessModel.StockMovementTypes;
        }

        /// <summary>
        /// Choosing a type pops the page itself; there is nothing to continue to.
        /// </summary>
        public override Task OnContinue()
        {
            return Task.CompletedTask;
        }

        protected override Task<ValidationResult> OnContinueValidate()
        {
            return Task.FromResult<ValidationResult>(null);
        }

        /// <summary>
        /// A null selection, such as a cleared choice, is ignored; otherwise the chosen model is
        /// passed to PopPageModel as the returned data.
        /// </summary>
        async Task ProcessSelection(StockMovementTypeModel stockMovementType)
        {
            if (stockMovementType == null)
                return;
            
            await CoreMethods.PopPageModel(stockMovementType, false, true);
        }
    }
}
