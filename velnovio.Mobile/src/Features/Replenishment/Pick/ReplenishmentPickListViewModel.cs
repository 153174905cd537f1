/*
 * Drives the list of replenishment documents that can be picked and starts the pick process for
 * the chosen one. Each time the view appears, the refresh command reloads documents in New or
 * ReadyToPick status into the bound collection. Selecting a document runs the inherited continue
 * command. That command builds a pick process model, loads and orders its item lines, then pushes
 * the overview page when nothing is left to pick and the transport-bin scan page otherwise. The
 * same process model instance is passed to whichever page is pushed.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;
using velnovio.Infrastructure.Common.Standard.Dtos.Replenishments.Search;
using velnovio.Infrastructure.Common.Standard.Enums.Replenishment;
using velnovio.Mobile.Core;
using velnovio.Mobile.Core.Mvvm;
using velnovio.Mobile.Features.Replenishment.ProcessModel;
using velnovio.Mobile.Interfaces.Core.Services;
using velnovio.MobileShared.Core;
using velnovio.MobileShared.Helpers;
using velnovio.MobileShared.Models.Replenishment;
using velnovio.MobileShared.Resources;
using velnovio.MobileShared.Services.Replenishment;

namespace velnovio.Mobile.Features.Replenishment.Pick;

public class ReplenishmentPickListViewModel : ProcessViewModelBase<ReplenishmentPickProcessModel>
{
    #region Fields
    protected readonly Lazy<IReplenishmentService> _replenishmentService;

    private ICommand _getReplenishmentsForPickCommand;
    private bool _isRefreshing;
    private ReplenishmentDocumentModel _selectedItem;
    #endregion

    #region Constructors

    public ReplenishmentPickListViewModel(ICoreMobileServicesFactory coreFactory,
        Lazy<IReplenishmentService> replenishmentService) : base(coreFactory)
    {
        _replenishmentService = replenishmentService;
        Replenishments = new RangeObservableCollection<ReplenishmentDocumentModel>();
    }

    protected override void ViewIsAppearing(object sender, EventArgs e)
    {
        base.ViewIsAppearing(sender, e);

        SelectedDocument = null;
        RefreshReplenishmentsListCommand.Execute(null);
    }
    #endregion

    #region Process Logic

    public override async Task OnContinue()
    {
        ProcessModel = new ReplenishmentPickProcessModel(SelectedDocument);
        var itemDetails = await _replenishmentService.Value.GetReplenishmentItemDetailsByReplenishmentId(ProcessModel.ReplenishmentDocument.Id);
        // SetReplenishmentItems throws if any fetched line has a ReplenishmentId other than the
        // selected document's Id, so the lines must belong to this document.
        ProcessModel.SetReplenishmentItems(ItemSortingHelper.OrderItems(itemDetails));

        if (!ProcessModel.AnyMoreItemsToBePicked())
        {
            await CoreMethods.PushPageModel<ReplenishmentPickOverviewViewModel>(ProcessModel);
            return;
        }
        
        await CoreMethods.PushPageModel<ReplenishmentPickScanTransportBinViewModel>(ProcessModel);
    }

    protected override Task<ValidationResult> OnContinueValidate() => Task.FromResult(default(ValidationResult));

    private async Task GetReplenishmentsList()
    {
        var searchParams = new ReplenishmentDocumentsSearchParamsDto
        {
            Statuses = new List<int>{(int)ReplenishmentStatusEnum.New, (int)ReplenishmentStatusEnum.ReadyToPick}
        };

        // Clearing before the await empties the list while the service call is in flight, and the
        // new documents replace the old ones rather than being appended.
        Replenishments.Clear();
        var replenishmentDocument = await _replenishmentService.Value.GetReplenishmentsList(searchParams);
        Replenishments.AddRange(replenishmentDocument);
        IsRefreshing = false;
    }
    #endregion

    

    #region Properties

    /// <summary>
    /// The command is created once and cached. It cannot run while IsRefreshing is true, and
    /// GetReplenishmentsList sets IsRefreshing back to false after the reload.
    /// </summary>
    public ICommand RefreshReplenishmentsListCommand => _getReplenishmentsForPickCommand ??= new VelnovioTaskCommand( 
        _ => GetReplenishmentsList(),
        _ => !IsRefreshing);

    public RangeObservableCollection<ReplenishmentDocumentModel> Replenishments { get; set; }
    
    /// <summary>
    /// Selecting a document reuses the continue command, so it leads to OnContinue.
    /// </summary>
    public ICommand SelectReplenishmentCommand => ContinueCommand;
    
    public ReplenishmentDocumentModel SelectedDocument
    {
        get => _selectedItem;
        set
        {
            if (value == null) return;

            _selectedItem = value;
            RaisePropertyChanged();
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
    #endregion
}
