/*
 * Lets the user change the box-number range of the current picklist at the app's configured
 * location. BoxFrom and BoxTo are bound values, and Continue is allowed only when both are set.
 * GetBoxToCommand asks the picklist service for a range end, based on the starting box and the
 * number of boxes needed, and writes it into BoxTo. OnContinueValidate rejects a range that holds
 * fewer boxes than NeededBoxes. OnContinue sends the range to the service, then either closes the
 * modal and shows a confirmation or shows a warning.
 */
using velnovio.MobileShared.Resources;
using velnovio.MobileShared.ServiceClient.Interfaces;
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using velnovio.Infrastructure.Common.Standard.Dtos.Picklist;
using velnovio.Mobile.Core;
using velnovio.Mobile.Core.Mvvm;
using velnovio.Mobile.Interfaces.Core.Services;
using velnovio.MobileShared.Core;
using velnovio.MobileShared.Interfaces;
using velnovio.MobileShared.Interfaces.Core;


namespace velnovio.Mobile.Features.Common.Picklist
{
    public class ChangeBoxRangeModalViewModel : ProcessViewModelBase<IPicklistProcessModel>
    {
        private readonly Lazy<IPicklistServiceClient> _picklistServiceClient;
        private readonly Lazy<IAppSettings> _appSettings;

        private ICommand _closeModalCommand;
        private ICommand _getBoxToCommand; 
        private int? _boxFrom;
        private int? _boxTo;
        
        public ChangeBoxRangeModalViewModel(ICoreMobileServicesFactory coreFactory,
            Lazy<IPicklistServiceClient> picklistServiceClient,
            Lazy<IAppSettings> appSettings) : base(coreFactory)
        {
            _picklistServiceClient = picklistServiceClient;
            _appSettings = appSettings;
        }
        
        public int? BoxFrom
        {
            get => _boxFrom;
            set
            {
                _boxFrom = value;
                RaisePropertyChanged(nameof(BoxFrom));
                // Each change re-evaluates Continue, since CanContinue depends on both bounds
                // having values.
                ChangeContinueCanExecute();
            }
        }
        
        public int? BoxTo
        {
            get => _boxTo;
            set
            {
                _boxTo = value;
                RaisePropertyChanged(nameof(BoxTo));
                ChangeContinueCanExecute();
            }
        }
        
        /// <summary>
        /// Read from the process model on every access, so it can be null.
        /// </summary>
        public int? NeededBoxes => ProcessModel.GetOrdersOnPicklist();
        
        public override async Task OnContinue()
        {
            string locationCode = _appSettings.Value.LocationCode;
            
            // Relies on CanContinue having required both bounds. Otherwise .Value would throw on a
            // null bound.
            var result = await _picklistServiceClient.Value.ChangeBoxRange(ProcessModel.GetPicklistId(), locationCode, BoxFrom.Value, BoxTo.Value);
            
            if (result.Success)
            {
                await CoreMethods.PopPageModel(true, true);
                
                // The message is built from the range that was just submitted and is shown after
                // the modal has been popped.
                Core.Snackbar.Show(string.Format(VelnovioMobileResource.BoxRange_SuccessMessage, BoxFrom.Value, BoxTo.Value));
            }
            else
            {
                await Core.Alerts.WarningOk(VelnovioMobileResource.BoxRange_FailMessage, true);
            }
        }

        protected override Task<ValidationResult> OnContinueValidate()
        {
            // The bounds are inclusive, so 10 to 14 gives 5 boxes, and NeededBoxes of 6 would
            // fail. If any operand is null, the count is null, the lifted comparison is false and
            // the range passes.
            int? boxCount = BoxTo - BoxFrom + 1;
            
            if (NeededBoxes > boxCount)
            {
                return Task.FromResult(new ValidationResult(VelnovioMobileResource.BoxRange_NotEnoughBoxes));
            }
            
            return Task.FromResult<ValidationResult>(null);
        }

        public override bool CanContinue(object param) => BoxFrom.HasValue && BoxTo.HasValue;
        
        public ICommand CloseModalCommand =>
            _closeModalCommand ?? (_closeModalCommand = new VelnovioTaskCommand(async args => await CoreMethods.PopPageModel(true, true)));

        public ICommand GetBoxToCommand =>
            _getBoxToCommand ?? (_getBoxToCommand = new VelnovioTaskCommand((args) => GetBoxTo()));
        
        private async Task GetBoxTo()
        {
            string locationCode = _appSettings.Value.LocationCode;
            
            // This command has no CanExecute guard, so nothing is done while BoxFrom or
            // NeededBoxes is null.
            if (!BoxFrom.HasValue || !NeededBoxes.HasValue)
            {
                return;
            }
            
            CheckBoxRangeResultDto model = await _picklistServiceClient.Value.CheckBoxRange(NeededBoxes.Value, BoxFrom.Value, locationCode, false, null, ProcessModel.GetPicklistId());
            
            // Assigning through the property raises change notification and re-checks Continue.
            BoxTo = model.EndBoxNumber;
        }
    }
}
