/*
 * Backs a return step where the user picks an item quality from a list or types its code. Init
 * copies the non-default qualities from the shared ReturnProcessModel. Continue is enabled once
 * the code is non-blank, and validation accepts it only if it matches a listed code, ignoring
 * case. On continue, the matching quality is stamped onto every current return line, and the
 * quantity-and-bin page is pushed with the same process model. Picking a list entry fills in the
 * code and runs the Continue command.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using velnovio.Infrastructure.Common.Standard.Dtos.Returns;
using velnovio.Mobile.Core.Mvvm;
using velnovio.Mobile.Interfaces.Core.Services;
using velnovio.MobileShared.Core;
using velnovio.MobileShared.Resources;

namespace velnovio.Mobile.Features.Return
{
    public class ReturnItemQualityViewModel : ProcessViewModelBase<ReturnProcessModel>
    {
        private string _enteredItemCode;

        public ReturnItemQualityViewModel(ICoreMobileServicesFactory coreFactory) : base(coreFactory)
        {
        }

        public override void Init(object initData)
        {
            base.Init(initData);

            // Entries flagged IsDefault are dropped. A null source list becomes an empty list, so
            // the later Any and First calls never run on null.
            ItemQualities = ProcessModel.ItemQualities?.Where(x => x.IsDefault == false).ToList() ?? new List<CodeTableValueDto>();
        }

        public IList<CodeTableValueDto> ItemQualities { get; set; }

        public override bool CanContinue(object param)
        {
            return string.IsNullOrWhiteSpace(this.EnteredItemCode) == false;
        }

        protected override Task<ValidationResult> OnContinueValidate()
        {
            var itemQuality = this.ItemQualities.Any(x =>
                string.Equals(x.Code, this.EnteredItemCode, System.StringComparison.OrdinalIgnoreCase));

            if (itemQuality == false)
            {
                return Task.FromResult(new ValidationResult(VelnovioMobileResource.Return_Alert_InvalidCode));
            }

            // A null result means there is no validation error.
            return Task.FromResult<ValidationResult>(null);
        }

        public override Task OnContinue()
        {
            // First throws if no code matches, so this step depends on OnContinueValidate having
            // already rejected unknown codes. Matching ignores case, so "ab" finds the entry with
            // code "AB".
            var codeValue =
                this.ItemQualities.First(x => string.Equals(x.Code, this.EnteredItemCode, System.StringComparison.OrdinalIgnoreCase));

            // assign item quality to all selected return lines
            foreach (var line in this.ProcessModel.CurrentLines)
            {
                line.ItemQualityClassification = codeValue;
            }

            return this.CoreMethods.PushPageModel<ReturnEnterQuantityAndBinViewModel>(this.ProcessModel, addToNavStack: false, allowMultiplePages: true);
        }

        public bool ShouldDisplayAdditionalControls
        {
            get { return this.ProcessModel.ReturnAll == false; }
        }

        public string EnteredItemCode
        {
            get { return _enteredItemCode; }
            set
            {
                _enteredItemCode = value;
                RaisePropertyChanged(nameof(EnteredItemCode));
                // CanContinue reads this value, so the command's enabled state has to be
                // re-evaluated after every change.
                ChangeContinueCanExecute();
            }
        }

        public CodeTableValueDto SelectedItemQuality
        {
            // The getter returns null, and the selected value is never stored.
            get { return null; }
            set
            {
                if (value != null)
                {
                    // This writes the backing field directly and skips the EnteredItemCode setter.
                    // As a result, no change notification or CanExecute refresh happens before
                    // Continue is executed.
                    _enteredItemCode = value.Code;
                    ContinueCommand.Execute(null);
                    RaisePropertyChanged(nameof(SelectedItemQuality));
                }
            }
        }
    }
}
