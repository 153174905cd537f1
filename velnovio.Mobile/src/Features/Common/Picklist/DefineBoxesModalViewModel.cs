/*
 * Keeps a local list of boxes for one picklist, seeded from the server's defined boxes on Init and
 * on refresh. A scanned number goes through CanContinue, then OnContinueValidate, which checks it
 * locally and against the server and stores the fetched box, then OnContinue, which adds it to the
 * list. Deletions only touch the local list. Finish sends every listed number in one call, and
 * Close asks for confirmation while unsent changes exist.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using velnovio.Infrastructure.Common.Standard.Dtos.Picklist;
using velnovio.Mobile.Core;
using velnovio.Mobile.Core.Mvvm;
using velnovio.Mobile.Interfaces.Core.Services;
using velnovio.MobileShared.Core;
using velnovio.MobileShared.Resources;
using velnovio.MobileShared.ServiceClient.Interfaces;

namespace velnovio.Mobile.Features.Common.Picklist
{
    /// <summary>
    /// Modal for choosing the boxes of a picklist one by one: each scanned box must exist, be empty
    /// and belong to no other picklist; Finish defines the listed boxes for the picklist.
    /// </summary>
    public class DefineBoxesModalViewModel : ProcessViewModelBase<IPicklistProcessModel>
    {
        /// <summary>
        /// Resolved on first access to Value, which happens in LoadBoxes, validation or Finish.
        /// </summary>
        private readonly Lazy<IPicklistServiceClient> _picklistServiceClient;

        private ICommand _closeModalCommand;
        private ICommand _deleteBoxCommand;
        private ICommand _finishCommand;
        private ICommand _refreshListCommand;
        private int? _box;
        /// <summary>
        /// Written by OnContinueValidate and read by OnContinue, so OnContinue depends on
        /// validation having just succeeded for the same Box.
        /// </summary>
        private PicklistBoxDto _picklistBox;
        private bool _isRefreshing;
        /// <summary>
        /// Set by adding and deleting, cleared by LoadBoxes; Close uses it to decide whether to ask
        /// before closing.
        /// </summary>
        private bool _hasChanges;

        public DefineBoxesModalViewModel(ICoreMobileServicesFactory coreFactory, Lazy<IPicklistServiceClient> picklistServiceClient)
            : base(coreFactory)
        {
            _picklistServiceClient = picklistServiceClient;
        }

        public ObservableCollection<PicklistBoxDto> Boxes { get; } = new ObservableCollection<PicklistBoxDto>();

        /// <summary>
        /// Null while no process model is set; since it is computed and not stored, Init raises its
        /// change notification explicitly.
        /// </summary>
        public int? NeededBoxes => ProcessModel?.GetOrdersOnPicklist();

        public int? Box
        {
            get => _box;
            set
            {
                _box = value;
                RaisePropertyChanged();
                // Re-evaluates CanContinue, so continuing is enabled only while a box number is
                // entered.
                ChangeContinueCanExecute();
            }
        }

        public bool IsRefreshing
        {
            get => _isRefreshing;
            set
            {
                _isRefreshing = value;
                RaisePropertyChanged();
            }
        }

        public ICommand RefreshListCommand => _refreshListCommand ??= new VelnovioTaskCommand(args => LoadBoxes(), this);

        /// <summary>
        /// The command parameter must be a boxed int; any other type makes the cast throw.
        /// </summary>
        public ICommand DeleteBoxCommand => _deleteBoxCommand ??= new VelnovioTaskCommand(args => DeleteBox((int)args), this);

        public ICommand FinishCommand => _finishCommand ??= new VelnovioTaskCommand(args => Finish(), this);

        public ICommand CloseModalCommand => _closeModalCommand ??= new VelnovioTaskCommand(args => Close(), this);

        public override void Init(object initData)
        {
            base.Init(initData);
            RaisePropertyChanged(nameof(NeededBoxes));
            // Runs after base.Init because LoadBoxes reads the picklist id from ProcessModel.
            RefreshListCommand.Execute(null);
        }

        public override bool CanContinue(object param) => Box.HasValue;

        protected override async Task<ValidationResult> OnContinueValidate()
        {
            // A number already in the local list is rejected before any server call.
            if (Boxes.Any(x => x.Box.Number == Box))
            {
                return new ValidationResult(string.Format(VelnovioMobileResource.BoxesDefine_AlreadyDefined, Box));
            }

            _picklistBox = await _picklistServiceClient.Value.GetPicklistBoxByBoxNr(Box.Value);
            if (_picklistBox?.Box == null)
            {
                return new ValidationResult(string.Format(VelnovioMobileResource.Error_BoxNotExists, Box));
            }

            // PicklistId 0 means the box is on no picklist. For picklist 42, a box with PicklistId
            // 0 or 42 passes, and one with 17 fails.
            if (_picklistBox.PicklistId != 0 && _picklistBox.PicklistId != ProcessModel.GetPicklistId())
            {
                return new ValidationResult(string.Format(VelnovioMobileResource.BoxesDefine_BoxAssignetToDifferentPicklist, Box, _picklistBox.PicklistId));
            }

            // A nonzero CustRef is treated as not empty, the same test DeleteBox uses to keep a
            // box.
            if (_picklistBox.Box.CustRef != 0)
            {
                return new ValidationResult(string.Format(VelnovioMobileResource.BoxesDefine_BoxNotEmpty, Box));
            }

            // Null signals that validation passed.
            return null;
        }

        /// <summary>
        /// Lists the scanned box; it is defined for the picklist only on Finish.
        /// </summary>
        public override Task OnContinue()
        {
            Boxes.Add(new PicklistBoxDto { PicklistId = ProcessModel.GetPicklistId(), Box = _picklistBox.Box });
            _hasChanges = true;
            Core.Snackbar.Show(string.Format(VelnovioMobileResource.BoxesDefine_BoxAddedSuccess, Box));
            // Clearing Box disables continuing until the next number is entered.
            Box = null;
            return Task.CompletedTask;
        }

        private async Task LoadBoxes()
        {
            IsRefreshing = true;
            var boxes = await _picklistServiceClient.Value.GetDefinedBoxes(ProcessModel.GetPicklistId());
            // The list is cleared only after the await, so the old entries stay visible while
            // loading. A null result leaves the list empty.
            Boxes.Clear();
            foreach (var box in boxes ?? Enumerable.Empty<PicklistBoxDto>())
            {
                Boxes.Add(box);
            }

            // Reloading discards local additions and deletions, so nothing is left unsent.
            _hasChanges = false;
            IsRefreshing = false;
        }

        /// <summary>
        /// A box already filled for an order stays.
        /// </summary>
        private async Task DeleteBox(int boxNumber)
        {
            // Only the local list changes here; the server sees the removal only when Finish sends
            // the list.
            var box = Boxes.FirstOrDefault(x => x.Box.Number == boxNumber);
            if (box == null)
            {
                return;
            }

            if (box.Box.CustRef != 0)
            {
                await Core.Alerts.WarningOk(string.Format(VelnovioMobileResource.BoxesDefine_CanNotDeleteBox, boxNumber));
                return;
            }

            Boxes.Remove(box);
            _hasChanges = true;
            Core.Snackbar.Show(string.Format(VelnovioMobileResource.BoxesDefine_BoxDeleteSuccess, boxNumber));
        }

        private async Task Finish()
        {
            // Sends every listed box number in list order. A false result keeps the modal and its
            // list open, so the user can retry.
            if (!await _picklistServiceClient.Value.DefineBoxes(ProcessModel.GetPicklistId(), Boxes.Select(x => x.Box.Number).ToArray()))
            {
                await Core.Alerts.WarningOk(VelnovioMobileResource.BoxesDefine_DefineFail);
                return;
            }

            // The success message is shown after the modal has been popped.
            await CoreMethods.PopPageModel(true, true);
            Core.Snackbar.Show(VelnovioMobileResource.BoxesDefine_DefineSuccess);
        }

        /// <summary>
        /// Closing with boxes listed but not defined asks first.
        /// </summary>
        private async Task Close()
        {
            // Without changes the modal closes at once. With changes it closes only if the user
            // answers yes.
            if (_hasChanges && !await Core.Alerts.YesNo(VelnovioMobileResource.BoxesDefine_CloseTitle, VelnovioMobileResource.BoxesDefine_CloseDescription, false))
            {
                return;
            }

            await CoreMethods.PopPageModel(true, true);
        }
    }
}
