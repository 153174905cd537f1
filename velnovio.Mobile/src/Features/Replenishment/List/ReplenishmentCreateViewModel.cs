/*
 * View model for a screen that creates replenishment documents from a chosen source location to a
 * target location. When the view appears it loads the location list and then lets the base class
 * continue its appearing logic. Changes to the source, target or maximum quantity re-check
 * CanContinue, and the maximum quantity is read from app settings on Init and written back on
 * every change. OnContinue builds a create-params DTO from the bound properties and sends it to
 * the replenishment service. On success it shows the created count and pops the page; on failure
 * it shows an alert and keeps the page open.
 */
using velnovio.Infrastructure.Common.Standard.Dtos;
using velnovio.Infrastructure.Common.Standard.Dtos.Replenishments;
using velnovio.Mobile.Core.Mvvm;
using velnovio.Mobile.Features.Replenishment.ProcessModel;
using velnovio.Mobile.Interfaces.Core.Services;
using velnovio.MobileShared.Core;
using velnovio.MobileShared.Enums;
using velnovio.MobileShared.Interfaces;
using velnovio.MobileShared.Resources;
using velnovio.MobileShared.ServiceClient.Interfaces;
using velnovio.MobileShared.Services.Replenishment;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace velnovio.Mobile.Features.Replenishment.List
{
	public class ReplenishmentCreateViewModel : ProcessViewModelBase<ReplenishmentProcessModelBase>
	{
		/// <summary>
		/// Lazy wrappers defer resolving these services until first use: the locations client in
		/// ViewIsAppearing and the replenishment service in OnContinue.
		/// </summary>
		private readonly Lazy<ILocationsServiceClient> _locationsServiceClient;
		private readonly Lazy<IReplenishmentService> _replenishmentService;
		private readonly IAppSettings _appSettings;
		public ReplenishmentCreateViewModel(ICoreMobileServicesFactory coreFactory, Lazy<ILocationsServiceClient> locationsServiceClient, Lazy<IReplenishmentService> replenishmentService, IAppSettings appSettings)
			: base(coreFactory)
		{
			_locationsServiceClient = locationsServiceClient;
			_replenishmentService = replenishmentService;
			_appSettings = appSettings;
		}

		public override void Init(object initData)
		{
			base.Init(initData);

			// Assigning through the setter clamps the stored value and writes it back to settings,
			// so a stored -3 becomes 0 and Continue stays disabled until the user enters at least
			// 1.
			MaxQtyPerReplenishment = _appSettings.ReplenishmentMaxQtyPerReplenishment;
		}

		public override async Task OnContinue()
		{
			// The Id reads rely on CanContinue having required both locations to be non-null
			// before Continue can run.
			var dto = new ReplenishmentDocumentCreateParamsDto
			{
				FromLocId = SourceLocation.Id,
				ToLocId = TargetLocation.Id,
				TotalReplenishmentQty = MaxQtyPerReplenishment,
				SplitByFromLocationGroup = SplitByBinGroupLocSource,
				IncludeTargetStock = IncludeTargetStock,
				IncludeMinStock = IncludeMinStock,
				IncludeOpenOrders = IncludeOpenCustomerOrders,
				IncludeOldestBBD = IncludeOldestBBD
			};

			try
			{
				var count = await _replenishmentService.Value.CreateReplenishments(dto);
				// The message uses an indefinite duration, so the count stays visible after the
				// page is popped below.
				Core.Snackbar.Show(string.Format(VelnovioMobileResource.Replenishment_Create_NrOfDocsCreated, count), SnackbarDurationEnum.Indefinite);
			}
			catch (Exception e)
			{
				await CoreMethods.DisplayAlert(VelnovioMobileResource.General_Error, e.Message, VelnovioMobileResource.General_OK);
				// Returning here skips the pop, so the user can change the inputs and retry.
				return;
			}
			await CoreMethods.PopPageModel(modal: false, animate: true);
		}

		protected override Task<ValidationResult> OnContinueValidate()
		{
			// A null result means no validation errors; the real gating is in CanContinue.
			return Task.FromResult<ValidationResult>(null); // valid
		}

		public override bool CanContinue(object args)
		{
			// Example: both locations chosen with a quantity of 0 gives false, and the same
			// choices with a quantity of 1 give true.
			return SourceLocation != null &&
			       TargetLocation != null &&
			       MaxQtyPerReplenishment >= 1;
		}

		/// <summary>
		/// The locations are loaded before base.ViewIsAppearing runs. This is async void, so an
		/// exception from GetLocations is caught here and shown as an alert.
		/// </summary>
		protected override async void ViewIsAppearing(object sender, EventArgs e)
		{
			try
			{
				Locations = await _locationsServiceClient.Value.GetLocations();
			}
			catch (Exception ex)
			{
				await CoreMethods.DisplayAlert(VelnovioMobileResource.General_Error, ex.Message, VelnovioMobileResource.General_OK);
			}

			base.ViewIsAppearing(sender, e);
		}

		private IList<LocationDto> _locations;
		public IList<LocationDto> Locations
		{
			get
			{
				return _locations;
			}
			set
			{
				_locations = value;
				RaisePropertyChanged("Locations");
			}
		}

		private LocationDto _sourceLocation;
		public LocationDto SourceLocation
		{
			get
			{
				return _sourceLocation;
			}
			set
			{
				_sourceLocation = value;
				RaisePropertyChanged("SourceLocation");
				ChangeContinueCanExecute();
			}
		}

		private LocationDto _targetLocation;
		public LocationDto TargetLocation
		{
			get
			{
				return _targetLocation;
			}
			set
			{
				_targetLocation = value;
				RaisePropertyChanged("TargetLocation");
				ChangeContinueCanExecute();
			}
		}

		private int _maxQtyPerReplenishment;
		public int MaxQtyPerReplenishment
		{
			get
			{
				return _maxQtyPerReplenishment;
			}
			set
			{
				// Negative input is stored as 0 rather than rejected, so -5 becomes 0.
				_maxQtyPerReplenishment = value > 0 ? value : 0;
				// Each change is saved, so the next Init starts from the last value entered,
				// including 0.
				_appSettings.ReplenishmentMaxQtyPerReplenishment = _maxQtyPerReplenishment;
				RaisePropertyChanged("MaxQtyPerReplenishment");
				ChangeContinueCanExecute();
			}
		}

		private bool _splitByBinGroupLocSource;
		public bool SplitByBinGroupLocSource
		{
			get
			{
				return _splitByBinGroupLocSource;
			}
			set
			{
				_splitByBinGroupLocSource = value;
				RaisePropertyChanged("SplitByBinGroupLocSource");
			}
		}

		private bool _includeTargetStock;
		public bool IncludeTargetStock
		{
			get
			{
				return _includeTargetStock;
			}
			set
			{
				_includeTargetStock = value;
				RaisePropertyChanged("IncludeTargetStock");
			}
		}

		private bool _includeMinStock;
		public bool IncludeMinStock
		{
			get
			{
				return _includeMinStock;
			}
			set
			{
				_includeMinStock = value;
				RaisePropertyChanged("IncludeMinStock");
			}
		}

		private bool _includeOpenCustomerOrders;
		public bool IncludeOpenCustomerOrders
		{
			get
			{
				return _includeOpenCustomerOrders;
			}
			set
			{
				_includeOpenCustomerOrders = value;
				RaisePropertyChanged("IncludeOpenCustomerOrders");
			}
		}

		private bool _includeOldestBBD;
		public bool IncludeOldestBBD
		{
			get
			{
				return _includeOldestBBD;
			}
			set
			{
				// Unlike the other flags, this setter raises no PropertyChanged event; the value
				// is only read when OnContinue builds the DTO.
				_includeOldestBBD = value;
			}
		}
	}
}
