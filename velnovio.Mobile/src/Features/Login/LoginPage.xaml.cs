/*
 * Drives the login screen, which switches between a settings view (client ID and API address) and
 * a credentials view (username and password) backed by a LoginViewModel. A successful login stores
 * the API URI and client ID, sets up per-login services, and then checks the client version, the
 * license and analytics in that order; any failed gate shows an error and stops. It ends by
 * opening the location picker or by loading bins and replacing the main page.
 */
using System;
using System.ComponentModel;
using System.Threading.Tasks;
using velnovio.Infrastructure.Common.Standard.Core;
using velnovio.Mobile.Config;
using velnovio.Mobile.Controls;
using velnovio.Mobile.Core;
using velnovio.Mobile.Core.Mvvm;
using velnovio.Mobile.Helpers;
using velnovio.MobileShared.Core.Licensing;
using velnovio.MobileShared.Enums;
using velnovio.MobileShared.Interfaces;
using velnovio.MobileShared.Resources;
using velnovio.MobileShared.ServiceClient.Interfaces;
using velnovio.MobileShared.Services.Analytics.Interfaces;
using velnovio.MobileShared.Services.Authentication;
using velnovio.MobileShared.Services.Stock;
using Unity.Resolution;
using Xamarin.Forms;
using ClientVersionInfoDto = velnovio.Infrastructure.Common.Standard.Dtos.ClientVersionInfoDto;
using FormsApplication = Xamarin.Forms.Application;

namespace velnovio.Mobile.Features.Login
{
	public partial class LoginPage : VelnovioMobilePageBase
	{
		private readonly ILoginSettings _loginSettings;
		private readonly IAuthenticationService _authenticationService;
		private readonly IAppSettings _appSettings;
		/// <summary>
		/// Both lazy services are first resolved in OnLoginClicked only after the per-login objects
		/// have been bootstrapped.
		/// </summary>
		private readonly Lazy<IClientsServiceClient> _clientsServiceClient;
		private readonly Lazy<ILicensingService> _licensingService;

		private readonly ImageSource _successImageSource = ImageSource.FromFile("ic_success.png");
		private readonly ImageSource _failedImageSource = ImageSource.FromFile("ic_failed.png");

		private LoginViewModel Model { get; set; }

		public LoginPage(ILoginSettings loginSettings, IAuthenticationService authenticationService, IAppSettings appSettings, Lazy<IClientsServiceClient> clientsServiceClient, Lazy<ILicensingService> licensingService)
		{
			InitializeComponent();

			_loginSettings = loginSettings;
			_authenticationService = authenticationService;
			_appSettings = appSettings;
			_clientsServiceClient = clientsServiceClient;
			_licensingService = licensingService;

			// The model starts from the saved settings, so a returning user already has both
			// settings fields filled in.
			Model = new LoginViewModel(_loginSettings.ClientId, _loginSettings.ApiUri.ToString());
			BindingContext = Model;

			var changeTapGestureRecognizer = new TapGestureRecognizer();
			changeTapGestureRecognizer.Tapped += (sender, args) => GoToDatabaseCredentials();
			ChangeLabel.GestureRecognizers.Add(changeTapGestureRecognizer);
			NextButton.Clicked += (sender, args) => GoToUserCredentials();
			UsernameEntry.Completed += ((sender, args) => PasswordEntry.Focus());
			PasswordEntry.Completed += OnPasswordSubmitted;
			LoginButton.Clicked += OnLoginClicked;

			// This image never changes; ModelOnPropertyChanged only toggles its visibility.
			ClientIdIndicator.Source = _failedImageSource;

			Model.PropertyChanged += ModelOnPropertyChanged;
			SetApiUrlIndicator();
		}

		protected override void OnAppearing()
		{
			// This runs on every appearance, so an incomplete client ID or API URI always forces
			// the settings view first.
			if (string.IsNullOrEmpty(Model.ClientId) || string.IsNullOrEmpty(Model.ApiUri))
			{
				GoToDatabaseCredentials();
			}
			else
			{
				GoToUserCredentials();
			}

			base.OnAppearing();
		}

		private void GoToDatabaseCredentials()
		{
			LoginView.IsVisible = false;
			SettingsView.IsVisible = true;

			// Focus moves to the API field only when the client ID is filled and the API URI is
			// empty; in every other case the client ID field gets focus.
			if (string.IsNullOrEmpty(Model.ApiUri) && !string.IsNullOrEmpty(Model.ClientId))
			{
				ApiUriEntry.Focus();
			}
			else
			{
				ClientIdEntry.Focus();
			}
		}

		public void GoToUserCredentials()
		{
			SettingsView.IsVisible = false;
			LoginView.IsVisible = true;

			// Focus moves to the password only when the username is filled and the password is
			// empty.
			if (string.IsNullOrEmpty(Model.Password) && !string.IsNullOrEmpty(Model.Username))
			{
				PasswordEntry.Focus();
			}
			else
			{
				UsernameEntry.Focus();
			}
		}

		/// <summary>
		/// An async void event handler. Each early return hides the loader overlay itself because
		/// the final hide is skipped.
		/// </summary>
		public async void OnLoginClicked(object sender, EventArgs e)
		{
			if (Model.CanLogin)
			{
				LoaderOverlay.IsVisible = true;
				try
				{
					// The API URI is saved before sign-in is tried. A UriFormatException from
					// ConvertToUri is a FormatException, so it lands here.
					_loginSettings.ApiUri = ConvertToUri(Model.ApiUri);
				}
				catch (FormatException)
				{
					await PopupHelper.ErrorOk(VelnovioMobileResource.Login_Validation_ApiUrl);
					LoaderOverlay.IsVisible = false;
					return;
				}
				
				if (await _authenticationService.SignIn(Model.Username, Model.Password, Model.ClientId))
				{
					// The client ID is saved only after a successful sign-in.
					_loginSettings.ClientId = Model.ClientId;

					ServicesConfig.BootstrapPerLoginLifetimeObjects(ServiceLocator.Instance.GetContainer());

					if (!await CheckIsClientVersionCorrect())
					{
						LoaderOverlay.IsVisible = false;
						return;
					}

					// A false result means no license, and the user stays on this page.
					if (!await _licensingService.Value.HandleStartingSession(Model.Username))
					{
						await PopupHelper.ErrorOk(VelnovioMobileResource.Licensing_NoLicenseErrorMessage);
						LoaderOverlay.IsVisible = false;
						return;
					}

					await InitializeAnalytics();

					// With no saved location, the location picker is shown and the bins cache is
					// not loaded here.
					if (string.IsNullOrEmpty(_appSettings.LocationCode))
					{
						await Navigation.PushModalAsync(ServiceLocator.Instance.Resolve<LocationPicker>());
					}
					else
					{
						await InitializeBinsCache();
						FormsApplication.Current.MainPage = MasterDetailPageCore.Create(_authenticationService);
					}
				}
				else
				{
					await PopupHelper.ErrorOk(VelnovioMobileResource.Login_LoginFailed);
				}
			}
			else
			{
				await PopupHelper.ErrorOk(Model.ValidationErrors);
			}

			LoaderOverlay.IsVisible = false;
		}

		/// <summary>
		/// The snackbar stays up with no time limit until the bin load ends, and the finally block
		/// hides it even when loading throws.
		/// </summary>
		public static async Task InitializeBinsCache()
		{
			var snackbar = ServiceLocator.Instance.Resolve<ISnackbar>();

			snackbar.Show(VelnovioMobileResource.General_LoadingBins, SnackbarDurationEnum.Indefinite);

			try
			{
				var task = new VelnovioTaskCommand(arg => ServiceLocator.Instance.Resolve<IBinService>().LoadAllBins(false));

				await task.ExecuteAsync(null);
			}
			finally
			{
				snackbar.Hide();
			}
		}

		private async Task<bool> CheckIsClientVersionCorrect()
		{
			ClientVersionInfoDto clientVersionInfoDto = await _clientsServiceClient.Value.GetLatestVersion();

			// A null response counts as compatible, and so does one with no update, no downgrade
			// and the compatible flag set.
			if (clientVersionInfoDto == null || (!clientVersionInfoDto.ShouldUpdate && clientVersionInfoDto.IsCompatible && !clientVersionInfoDto.ShouldDowngrade))
			{
				return true;
			}

			// Only one outcome is shown, in order of priority: update, then downgrade, then
			// incompatible. For example, ShouldUpdate set together with IsCompatible false shows
			// only the store message.
			if (clientVersionInfoDto.ShouldUpdate)
			{
				await PopupHelper.ErrorOk(VelnovioMobileResource.Update_GooglePlay);
			}
			else if (clientVersionInfoDto.ShouldDowngrade)
			{
				await Navigation.PushModalAsync(ServiceLocator.Instance.Resolve<ApplicationUpdatePage>(new ParameterOverride("clientVersionInfoDto", clientVersionInfoDto)));
			}
			else if (!clientVersionInfoDto.IsCompatible)
			{
				await PopupHelper.ErrorOk(string.Format(VelnovioMobileResource.Login_NonCompatibleVersionError, clientVersionInfoDto.CurrentVersion, clientVersionInfoDto.LatestVersion));
			}

			return false;
		}

		private async Task InitializeAnalytics()
		{
			await ServiceLocator.Instance.Resolve<IAnalyticsService>().InitializeAnalyticsAsync();
		}

		/// <summary>
		/// This checks the entry text rather than the model. The login handler is called without
		/// being awaited.
		/// </summary>
		private void OnPasswordSubmitted(object sender, EventArgs e)
		{
			// if client id is required, focus the client id field.
			if (string.IsNullOrEmpty(ClientIdEntry.Text))
			{
				GoToDatabaseCredentials();
				return;
			}

			OnLoginClicked(sender, e);
		}

		private void ModelOnPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
		{
			switch (propertyChangedEventArgs.PropertyName)
			{
				case nameof(LoginViewModel.ApiUri):
					SetApiUrlIndicator();
					break;
				case nameof(LoginViewModel.ClientId):
					// The indicator shows only while the client ID is empty.
					ClientIdIndicator.IsVisible = string.IsNullOrEmpty(Model.ClientId);
					break;
			}
		}

		private void SetApiUrlIndicator()
		{
			ApiUrlIndicator.Source = string.IsNullOrEmpty(Model.ApiUri) ? _failedImageSource : _successImageSource;
		}

		private Uri ConvertToUri(string value)
		{
			// Check for an exact formatted URL first.
			if (!Uri.TryCreate(value, UriKind.Absolute, out Uri tmp))
			{
				return new UriBuilder("https", value).Uri;
			}

			// Update to HTTPS and Default Port when Hosted
			if (tmp.Host.Contains("velnovio.example"))
			{
				// Force HTTPS and drop an explicit default port.
				return new UriBuilder(tmp)
				{
					Scheme = "https",
					Port = tmp.IsDefaultPort ? -1 : tmp.Port
				}.Uri;
			}

			// Any other absolute URI is returned unchanged, including an http scheme.
			return tmp;
		}
	}
}
