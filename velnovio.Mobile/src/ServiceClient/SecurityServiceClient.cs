/*
 * Posts login credentials as JSON to the Authentication "mobilelogin" action at the configured API
 * address and returns the raw response body. The API address and language code are passed in as
 * functions, so their current values are read when each request is made. It returns null when
 * there is no internet access, after an error popup has been shown. It also returns null for a
 * non-success status or an HttpRequestException. Other exceptions are not caught.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using velnovio.Infrastructure.Common.Standard.Api;
using velnovio.Infrastructure.Common.Standard.Core;
using velnovio.Mobile.Helpers;
using velnovio.MobileShared.Resources;
using velnovio.MobileShared.ServiceClient.Interfaces;
using Xamarin.Essentials;

namespace velnovio.Mobile.ServiceClient
{
	public class SecurityServiceClient : ISecurityServiceClient
	{
		private readonly Func<Uri> _apiUri;
		private readonly Func<string> _languageCode;

		public SecurityServiceClient(Func<Uri> apiUri, Func<string> languageCode)
		{
			_apiUri = apiUri;
			_languageCode = languageCode;
		}

		public async Task<string> LogIn(string username, string password, string clientId)
		{
			// The address is read before the connectivity check, because it is needed both for the
			// HTTP client and for the cookie's domain.
			var baseAddress = _apiUri.Invoke();

			// first asure that internet is available
			if (Connectivity.NetworkAccess != NetworkAccess.Internet)
			{
				await PopupHelper.ErrorOk(VelnovioMobileResource.General_NoInternetConnection);
				return null;
			}

			// initialize http client
			var cookies = new CookieContainer();
			// The language code is passed as a lambda, so the client decides when to read it.
			var httpClient = VelnovioHttpClient.GetHttpClient(baseAddress, cookies, () => _languageCode());
			string responseString = null;
			var urlBuilder = new UrlBuilder("Authentication").Action("mobilelogin");

			try
			{
				// assemble dto
				var dto = new
				{
					Username = username,
					Password = password,
					ClientId = clientId,
				};

				// add cookies to container
				cookies.Add(baseAddress, new Cookie("ClientId", clientId));

				// Only a success status fills responseString. Any other status leaves it null, the
				// same as a failed request.
				var response = await httpClient.PostAsync((string) urlBuilder, dto.ToJsonHttpContent());
				if (response.IsSuccessStatusCode)
				{
					responseString = await response.Content.ReadAsStringAsync();
				}
			}
			catch (HttpRequestException)
			{
			}

			return responseString;
		}
	}
}
