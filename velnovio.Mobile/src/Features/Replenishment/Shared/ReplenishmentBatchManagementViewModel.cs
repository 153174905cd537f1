/*
 * Drives the replenishment screen where the current item's batch number and best-before date are
 * entered. Its properties read and write straight through to the shared process model, so edits
 * land in that model's state. Init returns to the previous page at once when neither field is
 * required, and otherwise fills an empty best-before date with today. Validation defers to the
 * process model, and continuing pops back, handing the same process model to the previous page.
 */
using System;
using System.Threading.Tasks;
using velnovio.Mobile.Core.Mvvm;
using velnovio.Mobile.Features.Replenishment.ProcessModel.Interface;
using velnovio.Mobile.Interfaces.Core.Services;
using velnovio.MobileShared.Core;
using velnovio.MobileShared.Enums;
using velnovio.MobileShared.Resources;

namespace velnovio.Mobile.Features.Replenishment.Shared
{
    public class ReplenishmentBatchManagementViewModel : ProcessViewModelBase<IReplenishmentProcessModel>
    {
        #region Constructors and Destructors

        public ReplenishmentBatchManagementViewModel(ICoreMobileServicesFactory coreFactory) : base(coreFactory)
        {
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Title follows the program type: Pick and Put each get their own title, and any other
        /// type gets an empty string.
        /// </summary>
        public string CurrentProgramTitle
        {
            get
            {
                if (ProcessModel.ProgramTypeEnum == ReplenishmentProgramTypeEnum.Pick)
                {
                    return VelnovioMobileResource.Replenishment_Pick_Title;
                }
                if (ProcessModel.ProgramTypeEnum == ReplenishmentProgramTypeEnum.Put)
                {
                    return VelnovioMobileResource.Replenishment_Put_Title;
                }
                return string.Empty;
            }
        }

        #endregion

        #region Public Methods

        public override void Init(object initData)
        {
            base.Init(initData);

            if (!ProcessModel.CurrentItemBestBeforeDate.IsRequired && !ProcessModel.CurrentItemBatchNumber.IsRequired)
            {
                //BestBefore and Batch are disabled on this Profile setup. They should not get here
                CoreMethods.PopPageModel(ProcessModel);
                // Returning here skips the date default below, since the page is being left
                // anyway.
                return;
            }

            // Only an empty date is filled in, so a date already entered for the item is kept.
            if (!ProcessModel.CurrentItemBestBeforeDate.Value.HasValue)
            {
                // Takes today's local date at midnight with its Kind set to Unspecified, so it is
                // not marked as either local or UTC time.
                ProcessModel.CurrentItemBestBeforeDate.Value = DateTime.SpecifyKind(DateTime.Now.Date, DateTimeKind.Unspecified);
            }
        }

        public override async Task OnContinue()
        {
            await CoreMethods.PopPageModel(ProcessModel);
        }

        protected override Task<ValidationResult> OnContinueValidate()
        {
            // The rule for valid batch data lives entirely in the process model; a failure is
            // reported with the item-not-found message.
            if (!ProcessModel.ValidBatchManagementData())
            {
                return Task.FromResult(new ValidationResult(VelnovioMobileResource.BatchManagement_Validation_ItemNotFound));
            }

            // A null result is returned when the process model accepts the data.
            return Task.FromResult<ValidationResult>(null);
        }

        /// <summary>
        /// Reads and writes the process model's value directly, so the view model keeps no copy of
        /// its own.
        /// </summary>
        public string BatchNumber
        {
            get { return ProcessModel.CurrentItemBatchNumber.Value; }
            set
            {
                ProcessModel.CurrentItemBatchNumber.Value = value;
            }
        }

        public DateTime? BestBeforeDate
        {
            get { return ProcessModel.CurrentItemBestBeforeDate.Value; }
            set
            {
                ProcessModel.CurrentItemBestBeforeDate.Value = value;
            }
        }

        /// <summary>
        /// True only for Pick; Put and any other program type give false.
        /// </summary>
        public bool IsPickProgram
        {
            get
            {
                return ProcessModel.ProgramTypeEnum == ReplenishmentProgramTypeEnum.Pick;
            }
        }

        #endregion

    }
}
