/*
 * A view model over ItemInfoProcessModel that passes the core services factory to its base and
 * adds no state of its own.
 */
using System.Threading.Tasks;
using velnovio.Mobile.Core.Mvvm;
using velnovio.Mobile.Interfaces.Core.Services;
using velnovio.MobileShared.Core;

namespace velnovio.Mobile.Features.ItemInfo
{
	public class ItemInfoGeneralTabViewModel : ProcessViewModelBase<ItemInfoProcessModel>
	{
		#region Constructors

		/// <summary>
		/// Takes no services of its own; the factory goes straight to the base class.
		/// </summary>
		public ItemInfoGeneralTabViewModel(ICoreMobileServicesFactory coreFactory) : base(coreFactory) { }

		#endregion

		protected override Task<ValidationResult> OnContinueValidate()
		{
			throw new System.NotImplementedException("ItemInfoGeneralTabViewModel does not implement OnContinueValidate event.");
		}

		public override Task OnContinue()
		{
			throw new System.NotImplementedException("ItemInfoGeneralTabViewModel does not implement OnContinue event.");
		}
	}
}
