/*
 * Quantity confirmation step of picklist picking. Continuing pops the page and hands back a
 * PicklistQuantityConfirmModel set to true, and closing hands back one set to false. The scanning
 * view model reads that value in ReverseInit.
 */
using System;
using System.Threading.Tasks;
using velnovio.Mobile.Core;
using velnovio.Mobile.Core.Mvvm;
using velnovio.Mobile.Features.Common.Picklist;
using velnovio.Mobile.Interfaces.Core.Services;
using velnovio.MobileShared.Core;

namespace velnovio.Mobile.Features.Picklist
{
	public class PicklistConfirmQuantityViewModel : ProcessViewModelBase<PicklistProcessModel>
	{
		protected override Task<ValidationResult> OnContinueValidate()
		{
			// A null result is returned without checking anything.
			return Task.FromResult((ValidationResult) null);
		}

		public override async Task OnContinue()
		{
			await CoreMethods.PopPageModel(new PicklistQuantityConfirmModel(true));
		}

		public override bool CanContinue(object param)
		{
			return true;
		}

		private System.Windows.Input.ICommand _closeModalCommand;

		/// <summary>
		/// The command is built on first access and then cached in the field. Each execution pops
		/// with an unconfirmed result.
		/// </summary>
		public System.Windows.Input.ICommand ClosePageCommand =>
			_closeModalCommand ?? (_closeModalCommand = new VelnovioTaskCommand(_ => CoreMethods.PopPageModel(new PicklistQuantityConfirmModel(false)), this)); 
		
		public PicklistConfirmQuantityViewModel(ICoreMobileServicesFactory coreFactory) : base(coreFactory)
		{
		}
	}
}
