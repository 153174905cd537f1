/*
 * Shows a modal page that offers to move the app to the server's version, either as an update or
 * as a downgrade. The constructor builds an update service from the version info, sets every label
 * text from the downgrade flag, and wires up the buttons and the progress event. For a downgrade,
 * the action button only opens the download link. Otherwise it downloads the package on a
 * background task, moves the progress bar as progress events arrive, starts the install and closes
 * the modal. Cancel restores the buttons, zeroes the bar, and stops both the service download and
 * the token source.
 */
using System;
using System.Windows.Input;
using velnovio.Infrastructure.Common.Standard.Dtos;
using velnovio.Mobile.Helpers;
using velnovio.Mobile.Services.Application;
using velnovio.MobileShared.Providers.Interfaces;
using velnovio.MobileShared.Resources;
using velnovio.MobileShared.Services.Analytics.Interfaces;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Essentials;
using UnifiedStorage;
using System.Threading;
using System.Threading.Tasks;


namespace velnovio.Mobile.Features.Login
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ApplicationUpdatePage
    {
        /// <summary>
        /// Built inside the constructor from the version info's download link and the platform file
        /// system, not passed in.
        /// </summary>
        private readonly IApplicationUpdateService _applicationUpdateService;
        /// <summary>
        /// Stays null until the first non-downgrade download starts, which is why the cancel
        /// handler uses a null-conditional call.
        /// </summary>
        private CancellationTokenSource _cancellationToken;
        private bool _downloadActive = false;

        public ApplicationUpdatePage(
            ClientVersionInfoDto clientVersionInfoDto,
            IApplicationProvider applicationProvider,
            IAnalyticsService analyticsService)
        {
            // Must exist before CurrentVersionText is read from it a few lines below.
            _applicationUpdateService = new ApplicationUpdateService(
                clientVersionInfoDto.DownloadUri,
                DependencyService.Get<IFileSystem>(),
                applicationProvider,
                analyticsService);
            // ShouldDowngrade picks between the downgrade and update text for every label. For
            // example, when it is true the title is the version-too-high text and the button reads
            // Downgrade.
            var updateStepsText = clientVersionInfoDto.ShouldDowngrade
                ? VelnovioMobileResource.Downgrade_StepsText
                : VelnovioMobileResource.Update_StepsText;

            CurrentVersionText = _applicationUpdateService.CurrentApplicationVersion;
            LatestVersionText = clientVersionInfoDto.LatestVersion;
            DownloadText = string.Format(VelnovioMobileResource.Update_DownloadingLabelText, LatestVersionText);
            ActionButtonText = clientVersionInfoDto.ShouldDowngrade ? VelnovioMobileResource.General_Downgrade : VelnovioMobileResource.General_Update;
            PageTitle = clientVersionInfoDto.ShouldDowngrade ? VelnovioMobileResource.Downgrade_VersionTooHigh : VelnovioMobileResource.Update_NewUpdateAvailable;
            PageText = clientVersionInfoDto.ShouldDowngrade ? VelnovioMobileResource.Downgrade_DowngradeAvailableText : VelnovioMobileResource.Update_UpdateAvailableText;
            StepsText = string.Format(VelnovioMobileResource.General_StepsText, updateStepsText);
            LastestAvailableVersionText = clientVersionInfoDto.ShouldDowngrade ? VelnovioMobileResource.Downgrade_CorrectVersion : VelnovioMobileResource.General_LastestAvailableVersion;
            DownloadUri = clientVersionInfoDto.DownloadUri;
            ShouldDowngrade = clientVersionInfoDto.ShouldDowngrade;
            // All get-only properties are set before InitializeComponent and BindingContext, so
            // bindings read their final values; they never raise change notices.
            InitializeComponent();
            BindingContext = this;
            // UpdateButton and CancelButton come from the XAML, so handlers can only be attached
            // after InitializeComponent.
            UpdateButton.Clicked += StartApplicationDownload;
            CancelButton.Clicked += CancelApplicationDownload;
            _applicationUpdateService.DownloadProgressEvent += _applicationUpdateService_DownloadProgressEvent;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            ResetProgressBar();
        }

        private void CancelApplicationDownload(object sender, EventArgs e)
        {
            DownloadActive = false;
            CancelButton.IsVisible = false;
            UpdateButton.IsVisible = true;
            ResetProgressBar();
            _applicationUpdateService.CancelDownload();
            // A cancelled token keeps the background task from showing the update-failed popup
            // when DownloadAsync returns false.
            _cancellationToken?.Cancel();
        }

        private async void StartApplicationDownload(object sender, EventArgs e)
        {
            UpdateButton.IsVisible = false;
            CancelButton.IsEnabled = true;
            CancelButton.IsVisible = true;
            // On a downgrade the method returns here with Cancel visible and Update hidden, and
            // the modal stays open.
            if (ShouldDowngrade)
            {
                await Launcher.OpenAsync(new Uri(DownloadUri));
                return;
            }

            _cancellationToken = new CancellationTokenSource();

            // The work runs off the UI thread, so each popup and the navigation inside it go
            // through InvokeOnMainThreadAsync.
            await Task.Run(async () =>
            {
                // create writable download file
                var file = await _applicationUpdateService.CreateDownloadFileAsync();
                // Three outcomes follow: no file shows an error, a successful download starts the
                // install from the file path, and a failed download shows a popup unless the user
                // cancelled.
                if (file == null)
                    await Device.InvokeOnMainThreadAsync(() => PopupHelper.ErrorOk("Error creating download file!"));
                else if (await _applicationUpdateService.DownloadAsync(file))
                    _applicationUpdateService.StartUpdate(file.Path);
                else if (!_cancellationToken.Token.IsCancellationRequested)
                    await Device.InvokeOnMainThreadAsync(() => PopupHelper.ErrorOk(VelnovioMobileResource.Update_Alert_UpdateFailed));

                // The modal is popped after every outcome, including after StartUpdate.
                await Device.InvokeOnMainThreadAsync(() => Navigation.PopModalAsync());
            }, _cancellationToken.Token);
        }

        private void ResetProgressBar()
        {
            ProgressBar.Progress = 0;
        }

        private async void _applicationUpdateService_DownloadProgressEvent(object sender,
            velnovio.MobileShared.Services.Application.DownloadProgress downloadProgress)
        {
            DownloadActive = true;
            // ProgressTo expects 0 to 1, so a report of 45 percent becomes 0.45, animated linearly
            // over 50 ms.
            await ProgressBar.ProgressTo(downloadProgress.DownloadPercentage / 100, 50, Easing.Linear);
        }

        public string LatestVersionText { get; }

        public string CurrentVersionText { get; }

        public string DownloadText { get; }

        public string ActionButtonText { get; }

        public string PageTitle { get; }

        public string PageText { get; }

        public string StepsText { get; }

        public string LastestAvailableVersionText { get; }

        public string DownloadUri { get; }

        public bool ShouldDowngrade { get; }

        public bool DownloadActive
        {
            get
            {
                return _downloadActive;
            }
            set
            {
                _downloadActive = value;
                // Notifies bindings so XAML tied to DownloadActive refreshes; the first progress
                // event sets it true and cancel sets it false.
                OnPropertyChanged(nameof(DownloadActive));
            }
        }

        /// <summary>
        /// Opens the URL given as the command parameter; the launch task is not awaited.
        /// </summary>
        public ICommand ClickCommand => new Command<string>(url =>
        {
            Launcher.OpenAsync(new Uri(url));
        });
    }
}
