/*
 * Error handler for the mobile API. On an HTTP 401 response, it shows a "login again" error and
 * then replaces the whole main page with a LoginPage resolved from the service locator. It always
 * returns false for that case. Exceptions and missing internet access are handled by the shared
 * base class, through explicit interface members.
 */
using System.Net.Http;
using System.Threading.Tasks;
using velnovio.Infrastructure.Common.Standard.Core;
using velnovio.Infrastructure.Common.Standard.Interfaces.ServiceClients;
using velnovio.Mobile.Features.Login;
using velnovio.Mobile.Helpers;
using velnovio.MobileShared.Resources;
using velnovio.MobileShared.Services.Analytics.Interfaces;
using velnovio.MobileShared.ServiceClient;
using Xamarin.Forms;

namespace velnovio.Mobile.ServiceClient
{
	public class VelnovioMobileApiErrorHandler : VelnovioMobileApiErrorHandlerShared, IApiErrorHandler
	{
		public VelnovioMobileApiErrorHandler(IAnalyticsService analyticsService) : base(analyticsService)
		{
		}

		public async Task<bool> OnHttpUnauthorized(HttpResponseMessage httpResponseMessage)
		{
			await PopupHelper.ErrorOk(VelnovioMobileResource.Login_LoginAgain);

			// The main page is replaced only after the awaited popup is dismissed, so the
			// navigation stack under the popup is discarded as well.
			Application.Current.MainPage =  ServiceLocator.Instance.Resolve(typeof(LoginPage)) as Page;

			return false;
		}
		

	    Task IApiErrorHandler.OnException(System.Exception e) => base.OnException(e);

	    Task IApiErrorHandler.OnNoInternetConnection() => base.OnNoInternetConnection();
	}
}
