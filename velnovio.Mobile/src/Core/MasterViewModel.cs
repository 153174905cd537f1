/*
 * Builds the flyout menu's entries and runs the one the user picks. Each entry carries an
 * asynchronous action, and the SelectedMasterItem setter starts it while marking the entry busy,
 * so a second tap during a run is ignored. Programs and Settings swap the detail page of the
 * master-detail shell. Log out repeats the authentication service's sign-out until it succeeds or
 * the user cancels, then replaces the main page with the login page.
 */
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using velnovio.Infrastructure.Common.Standard.Core;
using velnovio.Mobile.Core.Mvvm;
using velnovio.Mobile.Features.Login;
using velnovio.Mobile.Features.Programs;
using velnovio.Mobile.Features.Settings;
using velnovio.Mobile.Interfaces.Core.Services;
using velnovio.MobileShared.Core;
using velnovio.MobileShared.Resources;
using velnovio.MobileShared.Services.Authentication;
using Xamarin.Forms;

namespace velnovio.Mobile.Core
{
    /// <summary>
    /// The flyout menu: the signed-in user, and Programs, Settings and Log out.
    /// </summary>
    public class MasterViewModel : VelnovioMobileViewModelBase
    {
        private readonly IAuthenticationService _authenticationService;

        public MasterViewModel(ICoreMobileServicesFactory coreFactory, IAuthenticationService authenticationService)
            : base(coreFactory)
        {
            _authenticationService = authenticationService;
            // Programs resolves its page through FreshMvvm's page-model resolver, while Settings
            // takes its page from the service locator. Both then go through ShowDetail.
            MenuItems = new ObservableCollection<MasterMenuItemModel>
            {
                new MasterMenuItemModel(VelnovioMobileResource.General_Programs, "ic_programs.png", item => ShowDetail(FreshMvvm.FreshPageModelResolver.ResolvePageModel<ProgramsViewModel>())),
                new MasterMenuItemModel(VelnovioMobileResource.General_Settings, "ic_settings.png", item => ShowDetail(ServiceLocator.Instance.Resolve<SettingsPage>())),
                new MasterMenuItemModel(VelnovioMobileResource.UserOptions_Logout, "ic_logout.png", LogOut)
            };
        }

        /// <summary>
        /// Null while the authentication service holds no user.
        /// </summary>
        public string Username => _authenticationService.User?.Username;

        public ObservableCollection<MasterMenuItemModel> MenuItems { get; }

        /// <summary>
        /// Always reads back null, so tapping the same entry again runs it again.
        /// </summary>
        public MasterMenuItemModel SelectedMasterItem
        {
            get => null;
            set
            {
                // Raised on every set, null included, so the view re-reads the getter's null after
                // each tap.
                RaisePropertyChanged();
                // An entry whose action is still running is skipped, so a double tap does not
                // start it twice.
                if (value != null && !value.IsBusy)
                {
                    RunMenuItem(value);
                }
            }
        }

        /// <summary>
        /// This is async void because a property setter cannot await it. The finally clears IsBusy
        /// even when the action throws.
        /// </summary>
        private async void RunMenuItem(MasterMenuItemModel item)
        {
            item.IsBusy = true;
            try
            {
                await item.Action(item);
            }
            finally
            {
                item.IsBusy = false;
            }
        }

        private static Task ShowDetail(Page page)
        {
            // The detail swap is synchronous, so a completed task is returned to fit the entry's
            // Func signature.
            MasterDetailPageCore.SetDetail(page, false);
            return Task.CompletedTask;
        }

        /// <summary>
        /// Ends the licence session and the sign-in, then shows the login page; when the session
        /// cannot be closed the user may retry or stay signed in.
        /// </summary>
        private async Task LogOut(MasterMenuItemModel item)
        {
            // A false result from SignOut leaves the user signed in. Each failure asks again, so
            // the loop ends only on success or on Cancel.
            while (!await _authenticationService.SignOut())
            {
                // The true argument plays the error sound with the question, and Retry and Cancel
                // replace the Yes and No labels.
                if (!await Core.Alerts.YesNo(VelnovioMobileResource.General_Logout, VelnovioMobileResource.Logout_RetryMessage, true, VelnovioMobileResource.Logout_Retry, VelnovioMobileResource.General_Cancel))
                {
                    return;
                }
            }

            // Replacing MainPage, rather than pushing a page, drops the whole flyout and its
            // navigation stack.
            Application.Current.MainPage = ServiceLocator.Instance.Resolve<LoginPage>();
        }
    }

    /// <summary>
    /// An entry of the flyout menu.
    /// </summary>
    public class MasterMenuItemModel : NotifyPropertyChangedBase
    {
        private bool _isBusy;

        public MasterMenuItemModel(string title, string iconSource, Func<MasterMenuItemModel, Task> action)
        {
            Title = title;
            IconSource = iconSource;
            // The action is handed its own entry when it runs.
            Action = action;
        }

        public string Title { get; }

        public string IconSource { get; }

        public Func<MasterMenuItemModel, Task> Action { get; }

        public bool IsBusy
        {
            get => _isBusy;
            set
            {
                _isBusy = value;
                OnPropertyChanged();
            }
        }
    }
}
