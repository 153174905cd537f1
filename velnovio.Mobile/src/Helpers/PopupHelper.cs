/*
 * Shows alert dialogs on the application's main page. After each dialog closes, it posts an
 * "Alert.Dismissed" message through MessagingCenter, using the current page of the flyout's
 * navigation detail as the sender. When the main page is not a FlyoutPage whose Detail is a
 * NavigationPage, no dismiss message is sent. The two-button dialogs return true for the first
 * (accept) button.
 */
using System.Threading.Tasks;
using velnovio.Infrastructure.Common.Standard.Core;
using velnovio.Mobile.Interfaces.Core.Services;
using velnovio.MobileShared.Resources;
using velnovio.MobileShared.Services.Authentication;
using Xamarin.Forms;
using Page = Xamarin.Forms.Page;

namespace velnovio.Mobile.Helpers
{
	public static class PopupHelper
	{
		public static async Task ErrorOk(string content)
		{
			await Application.Current.MainPage.DisplayAlert(VelnovioMobileResource.General_Error, content, VelnovioMobileResource.General_OK);
			SendDismissMessage();
		}

		/// <summary>
		/// Returns true when the user picks Retry and false when the user picks going back to
		/// login.
		/// </summary>
		public static async Task<bool> LicenseExpired()
		{
			var result =  await Application.Current.MainPage.DisplayAlert(
				VelnovioMobileResource.Licensing_NoLicenseHeader
				, VelnovioMobileResource.Licensing_NoLicenseErrorMessage
				, VelnovioMobileResource.General_Retry
				, VelnovioMobileResource.Licensing_BackToLogin
				);

			SendDismissMessage();
			return result;
		}

		/// <summary>
		/// The dismiss message is sent only after the awaited dialog has closed, because every
		/// caller awaits DisplayAlert before calling this.
		/// </summary>
		private static void SendDismissMessage()
		{
			var currentpage = ((Application.Current.MainPage as FlyoutPage)?.Detail as NavigationPage)?.CurrentPage;

			if (currentpage != null)
			{
				MessagingCenter.Send(currentpage, "velnovio.mobile.Alert.Dismissed");
			}
		}

		public static async Task AlertOk(string title, string content)
		{
			await Application.Current.MainPage.DisplayAlert(title, content, VelnovioMobileResource.General_OK);
			SendDismissMessage();
		}

		/// <summary>
		/// Returns true for the transport bin choice and false for the picklist choice.
		/// </summary>
		public static async Task<bool> ScanInConfirmation()
		{
			var result = await Application.Current.MainPage.DisplayAlert(
				VelnovioMobileResource.ScanIn_ConfirmationHeader,
				VelnovioMobileResource.ScanIn_ConfirmationDescription,
				VelnovioMobileResource.TransportBin,
				VelnovioMobileResource.Picklist);

			SendDismissMessage();

			return result;
		}

		/// <summary>
		/// Users without the "EBCP" permission get true without any prompt. Users with that
		/// permission must confirm the bin warning. This method sends no dismiss message.
		/// </summary>
		public async static Task<bool> ConfirmBin(ICoreMobileServices core, string binCode)
		{
			var canWarnUser = ServiceLocator.Instance.Resolve<IAuthenticationService>().User.HasPermission("EBCP");
			if (canWarnUser)
			{
				var canContinue = await core.Alerts.ContinueCancel(string.Empty, string.Format(VelnovioMobileResource.SuggestedBin_WarrningMessage, binCode), true);
				if (!canContinue)
				{
					return false;
				}
			}
			return true;
		}
	}
}
