/*
 * Collects the source bin for a relocation and hands it to the quantity and item-or-bin step.
 * Editing SourceBin re-evaluates whether continuing is allowed, and CanContinue allows it only for
 * a non-whitespace value. On continue, OnContinueValidate first checks that the bin exists through
 * the lazily resolved bin service. Only then does OnContinue store the bin in the shared
 * ProcessModel and push the next page model. A separate command starts the entire-bin flow.
 */
using System.Threading.Tasks;
using System.Windows.Input;
using velnovio.Mobile.Core;
using velnovio.Mobile.Core.Mvvm;
using velnovio.Mobile.Fresh.Interfaces;
using velnovio.Mobile.Interfaces.Core.Services;
using velnovio.MobileShared.Core;
using velnovio.MobileShared.Interfaces;
using velnovio.MobileShared.Resources;
using velnovio.MobileShared.Services.Authentication;
using velnovio.MobileShared.Services.Picklist;
using velnovio.MobileShared.Services.Stock;
using System;

namespace velnovio.Mobile.Features.Relocate;

public class RelocateEnterBinViewModel : RelocateToolbarViewModelBase, IResettableViewModel
{
    #region View Model Constructor
    private readonly IAuthenticationService _authenticationService;
    private readonly Lazy<IBinService> _basicStockService;
    private readonly IActivePicklistService _activePicklistService;

    public RelocateEnterBinViewModel(ICoreMobileServicesFactory coreFactory,
        Lazy<IBinService> basicStockService,
        Lazy<IAppSettings> appSettings,
        IActivePicklistService activePicklistService,
        IAuthenticationService authenticationService)
        : base(coreFactory, appSettings)
    {
        _basicStockService = basicStockService;
        _activePicklistService = activePicklistService;
        _authenticationService = authenticationService;
    }

    /// <summary>
    /// Checked once and cached in the nullable backing field, so a later change to the user's
    /// permissions is not seen by this view model instance.
    /// </summary>
    public bool AllowRelocateEntireBinPermission => _allowRelocateEntireBinPermission ??= _authenticationService.User.HasPermission("REBIN");
    #endregion

    #region Validation
    protected override async Task<ValidationResult> OnContinueValidate()
    {
        if (!await _basicStockService.Value.BinExists(SourceBin))
            return new ValidationResult(VelnovioMobileResource.General_BinNotExist);

        // A default result with no message means the bin exists; any other case returns the
        // not-exist message.
        return default;
    }
    #endregion

    #region Event Methods
    public override async Task OnContinue()
    {
        // This is written before the push so that the next page model receives the entered bin in
        // the shared process model.
        ProcessModel.SourceBin = SourceBin;

        await CoreMethods.PushPageModel<RelocateEnterQuantityAndItemOrBinViewModel>(ProcessModel);
    }

    public override bool CanContinue(object? param) => !string.IsNullOrWhiteSpace(SourceBin);

    void IResettableViewModel.Reset()
    {
        // Going through the setter rather than the field also refreshes the continue state, so
        // continuing is disabled again after a reset.
        SourceBin = string.Empty;
    }
    #endregion

    #region Commands
    /// <summary>
    /// Built once on first access. It starts from a new RelocateAllProcessModel, so the entered
    /// SourceBin and the current ProcessModel are not carried into that flow.
    /// </summary>
    public ICommand RelocateEntireBinCommand => _relocateEntireBinCommand ??=
        new VelnovioTaskCommand(_ => CoreMethods.PushPageModel<RelocateAllSourceBinViewModel>(new RelocateAllProcessModel()));
    #endregion

    #region Backing Fields
    private string _sourceBin;
    private ICommand _relocateEntireBinCommand;
    private bool? _allowRelocateEntireBinPermission;
    #endregion

    #region Binding Properties

    public string SourceBin
    {
        get => _sourceBin;
        set
        {
            _sourceBin = value;
            RaisePropertyChanged();
            ChangeContinueCanExecute();
        }
    }
    #endregion
}
