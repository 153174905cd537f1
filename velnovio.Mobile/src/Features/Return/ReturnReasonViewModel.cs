/*
 * Lets the user choose a return reason and applies it to every line of the return process. Init
 * keeps only the non-default reasons from the process model. The user either types a code into
 * EnteredReasonId or taps a list entry through SelectedReason, and tapping runs the continue
 * command at once. Continuing needs a non-blank code, validation rejects codes that are not in the
 * list, and OnContinue then stamps the matched reason on each current line and moves to the item
 * quality or comments step.
 */
using velnovio.Mobile.Interfaces.Core.Services;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Linq;
using velnovio.Infrastructure.Common.Standard.Dtos.Returns;
using velnovio.MobileShared.Resources;
using velnovio.MobileShared.Core;
using velnovio.Mobile.Core.Mvvm;

namespace velnovio.Mobile.Features.Return
{
    public class ReturnReasonViewModel : ProcessViewModelBase<ReturnProcessModel>
    {
        public ReturnReasonViewModel(ICoreMobileServicesFactory coreFactory) : base(coreFactory)
        {
        }

        private string _enteredReasonId;

        public override void Init(object initData)
        {
            base.Init(initData);

            // Default reasons are left out, so a typed default code fails validation.
            Reasons = ProcessModel.Reasons.Where(x => !x.IsDefault).ToList();

        }

        public IList<CodeTableValueDto> Reasons { get; set; }

        protected override Task<ValidationResult> OnContinueValidate()
        {
            if (Reasons.Any(x => string.Equals(x.Code, EnteredReasonId, System.StringComparison.OrdinalIgnoreCase)) == false)
            {
                return Task.FromResult(new ValidationResult(VelnovioMobileResource.Return_Alert_InvalidReason));
            }

            // A null result means validation passed.
            return Task.FromResult<ValidationResult>(null);
        }

        public override bool CanContinue(object param)
        {
            return !string.IsNullOrWhiteSpace(EnteredReasonId);
        }

        public override Task OnContinue()
        {
            // Matching is case-insensitive, the same as in OnContinueValidate; First throws if no
            // reason matches.
            var reason = Reasons.First(x => string.Equals(x.Code, EnteredReasonId, System.StringComparison.OrdinalIgnoreCase));
            foreach (var line in ProcessModel.CurrentLines)
            {
                line.Reason = reason;
            }

            // When ReturnAll is set, the item quality step comes next; otherwise the comments step
            // does.
            return ProcessModel.ReturnAll ? CoreMethods.PushPageModel<ReturnItemQualityViewModel>(ProcessModel, addToNavigation: true)
                                          : CoreMethods.PushPageModel<ReturnCommentsViewModel>(ProcessModel, addToNavigation: true);
        }

        public CodeTableValueDto SelectedReason
        {
            // The getter always returns null, so bindings never see a lasting selection.
            get => null;
            set
            {
                if (value != null)
                {
                    // Writes the field directly, which skips EnteredReasonId's notifications, and
                    // then continues right away.
                    _enteredReasonId = value.Code;
                    ContinueCommand.Execute(null);
                    RaisePropertyChanged(nameof(SelectedReason));
                }
            }
        }

        public string EnteredReasonId
        {
            get => _enteredReasonId;
            set
            {
                _enteredReasonId = value;
                RaisePropertyChanged(nameof(EnteredReasonId));
                ChangeContinueCanExecute();
            }
        }

        public bool ShouldDisplayAdditionalControls => ProcessModel.ReturnAll == false;
    }
}
