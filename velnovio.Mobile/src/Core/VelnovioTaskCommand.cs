using System;
using System.Diagnostics;
using System.Threading.Tasks;
using velnovio.Infrastructure.Common.Standard.Exceptions;
using velnovio.Infrastructure.Common.Standard.Interfaces.Core;
using velnovio.Mobile.Core.Mvvm;
using velnovio.Mobile.Helpers;
using velnovio.MobileShared.Interfaces.Core;

namespace velnovio.Mobile.Core
{
    /// <summary>
    /// Runs an asynchronous action: the view model's busy indicator shows and the command is
    /// disabled while it runs; a service error is shown as a warning.
    /// </summary>
    public class VelnovioTaskCommand : IVelnovioCommand
    {
        private readonly Func<object, Task> _execute;
        private readonly Func<object, bool> _canExecute;
        private readonly IHaveActivityIndicator _activityIndicator;
        private readonly string _eventName;
        private readonly string _eventDescription;
        private bool _isExecuting;

        public VelnovioTaskCommand(Func<object, Task> execute, IHaveActivityIndicator pageActivityIndicator)
            : this(execute, null, pageActivityIndicator)
        {
        }

        /// <summary>
        /// With an event name, the run's duration is sent to analytics under that name and description.
        /// </summary>
        public VelnovioTaskCommand(Func<object, Task> execute, Func<object, bool> canExecute = null, IHaveActivityIndicator pageActivityIndicator = null,
            string eventName = null, string eventDescription = null)
        {
            _execute = execute;
            _canExecute = canExecute;
            _activityIndicator = pageActivityIndicator;
            _eventName = eventName;
            _eventDescription = eventDescription;
        }

        public event EventHandler CanExecuteChanged;

        public bool CanExecute(object parameter)
        {
            return !_isExecuting && (_canExecute?.Invoke(parameter) ?? true);
        }

        public async void Execute(object parameter)
        {
            await ExecuteAsync(parameter);
        }

        /// <summary>
        /// As with Forms commands, the caller checks CanExecute: a view model runs its refresh
        /// command itself while it reports refreshing. Only a run under way is not started again.
        /// </summary>
        public async Task ExecuteAsync(object parameter = null)
        {
            if (_isExecuting)
            {
                return;
            }

            _isExecuting = true;
            ChangeCanExecute();
            if (_activityIndicator != null)
            {
                _activityIndicator.IsActivityIndicatorVisible = true;
            }

            var stopwatch = Stopwatch.StartNew();
            try
            {
                await _execute(parameter);
                if (_eventName != null && _activityIndicator is VelnovioMobileViewModelBase timedViewModel)
                {
                    timedViewModel.AnalyticsService.SendTiming(stopwatch.Elapsed, _eventName, _eventDescription);
                }
            }
            catch (VelnovioServiceClientException exc)
            {
                if (_activityIndicator is VelnovioMobileViewModelBase viewModel)
                {
                    await viewModel.Core.Alerts.WarningOk(exc.Message);
                }
                else
                {
                    await PopupHelper.ErrorOk(exc.Message);
                }
            }
            finally
            {
                if (_activityIndicator != null)
                {
                    _activityIndicator.IsActivityIndicatorVisible = false;
                }

                _isExecuting = false;
                ChangeCanExecute();
            }
        }

        public void ChangeCanExecute()
        {
            CanExecuteChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
