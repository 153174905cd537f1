/*
 * Holds the state the ActivityPage template binds to: the busy flag and the toolbar message's
 * visibility, text and color, each setter raising a property change. The helper methods run a task
 * and time it with a Stopwatch. They show a VelnovioServiceClientException as a warning alert and
 * send the elapsed time to the analytics service. RunWithActivityIndicator also raises the busy
 * flag around the task; RunWithDiagnostics does not.
 */
using velnovio.Infrastructure.Common.Standard.Exceptions;
using System;
using System.Diagnostics;
using System.Threading.Tasks;
using velnovio.Mobile.Interfaces.Core.Services;
using velnovio.MobileShared.Interfaces.Core;

namespace velnovio.Mobile.Core.Mvvm
{
    public abstract class ActivityViewModelBase : VelnovioMobileViewModelBase, IHaveActivityIndicator
    {
        bool _isActivityIndicatorVisible;
        bool _isToolbarMessageVisible;
        string _toolbarMessageText;
        /// <summary>
        /// System.Drawing.Color, not the Xamarin.Forms color type the page's property uses.
        /// </summary>
        System.Drawing.Color _toolbarMessageColor;

        protected ActivityViewModelBase(ICoreMobileServicesFactory coreFactory)
            : base(coreFactory)
        {
        }

        public bool IsActivityIndicatorVisible
        {
            get => _isActivityIndicatorVisible;
            set
            {
                _isActivityIndicatorVisible = value;
                RaisePropertyChanged(nameof(IsActivityIndicatorVisible));
            }
        }

        public bool IsToolbarMessageVisible
        {
            get => _isToolbarMessageVisible;
            set
            {
                _isToolbarMessageVisible = value;
                RaisePropertyChanged(nameof(IsToolbarMessageVisible));
            }
        }

        public string ToolbarMessageText
        {
            get => _toolbarMessageText;
            set
            {
                _toolbarMessageText = value;
                RaisePropertyChanged(nameof(ToolbarMessageText));
            }
        }

        public System.Drawing.Color ToolbarMessageColor
        {
            get => _toolbarMessageColor;
            set
            {
                _toolbarMessageColor = value;
                RaisePropertyChanged(nameof(ToolbarMessageColor));
            }
        }

        [Obsolete("Use VelnovioVoidCommand or VelnovioTaskCommand instead and pass it the viewmodel!")]
        protected async Task<T> RunWithActivityIndicator<T>(Func<Task<T>> task, string description = null)
        {
            var sw = new Stopwatch();
            sw.Start();

            var result = default(T);

            // Raised before the try, so the overlay is already visible when the task starts.
            IsActivityIndicatorVisible = true;

            try
            {
                // Only VelnovioServiceClientException is caught and shown as a warning; any other
                // exception passes to the caller after the overlay is hidden.
                result = await task.Invoke();
            }
            catch (VelnovioServiceClientException exc)
            {
                // The catch block runs before the finally block, so the overlay stays visible
                // while this alert is awaited.
                await Core.Alerts.WarningOk(exc.Message, true);
            }
            finally
            {
                IsActivityIndicatorVisible = false;
                // The stopwatch stops after any alert, so the sent time includes how long the user
                // took to dismiss it.
                sw.Stop();
            }

            // Reached only when the task finished or threw VelnovioServiceClientException; any
            // other exception leaves through the finally block and no timing is sent.
            AnalyticsService.SendTiming(sw.Elapsed, description);

            return result;
        }

        [Obsolete("Use VelnovioVoidCommand or VelnovioTaskCommand instead and pass it the viewmodel!")]
        protected async Task RunWithActivityIndicator(Func<Task> task, string description = null)
        {
            var sw = new Stopwatch();
            sw.Start();

            IsActivityIndicatorVisible = true;

            try
            {
                await task.Invoke();
            }
            catch (VelnovioServiceClientException exc)
            {
                await Core.Alerts.WarningOk(exc.Message, true);
            }

            finally
            {
                IsActivityIndicatorVisible = false;
                sw.Stop();
            }

            AnalyticsService.SendTiming(sw.Elapsed, description);
        }

        /// <summary>
        /// Same catch and timing behavior as RunWithActivityIndicator, but the busy flag is left
        /// untouched, and eventName and eventDescription are both passed to SendTiming.
        /// </summary>
        protected async Task<T> RunWithDiagnostics<T>(Func<Task<T>> task, string eventName, string eventDescription)
        {
            var sw = new Stopwatch();
            sw.Start();

            var result = default(T);

            try
            {
                result = await task.Invoke();
            }
            catch (VelnovioServiceClientException exc)
            {
                await Core.Alerts.WarningOk(exc.Message, true);
            }
            finally
            {
                sw.Stop();
            }

            AnalyticsService.SendTiming(sw.Elapsed, eventName, eventDescription);

            return result;
        }
    }
}
