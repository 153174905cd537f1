/*
 * Wraps a synchronous action in a Xamarin.Forms Command. Every constructor routes the command
 * parameter through Run, which sets the activity indicator flag before the action and clears it in
 * a finally block. An exception from the action therefore still hides the indicator and then
 * propagates to the caller.
 */
using System;
using velnovio.Infrastructure.Common.Standard.Interfaces.Core;
using velnovio.MobileShared.Interfaces.Core;
using Xamarin.Forms;

namespace velnovio.Mobile.Core
{
    /// <summary>
    /// Runs a synchronous action; the view model's busy indicator shows while it runs.
    /// </summary>
    public class VelnovioVoidCommand : Command, IVelnovioCommand
    {
        /// <summary>
        /// The parameterless action is adapted to the Action&lt;object&gt; shape that Run expects,
        /// and the command parameter is dropped.
        /// </summary>
        public VelnovioVoidCommand(Action execute, IHaveActivityIndicator pageActivityIndicator = null)
            : base(parameter => Run(arg => execute(), parameter, pageActivityIndicator))
        {
        }

        public VelnovioVoidCommand(Action<object> execute, IHaveActivityIndicator pageActivityIndicator = null)
            : base(parameter => Run(execute, parameter, pageActivityIndicator))
        {
        }

        /// <summary>
        /// Only this overload passes canExecute to Command; the other two leave the command always
        /// executable.
        /// </summary>
        public VelnovioVoidCommand(Action<object> execute, Func<object, bool> canExecute, IHaveActivityIndicator pageActivityIndicator = null)
            : base(parameter => Run(execute, parameter, pageActivityIndicator), canExecute)
        {
        }

        /// <summary>
        /// With a null indicator the action runs alone, with no visibility changes.
        /// </summary>
        private static void Run(Action<object> execute, object parameter, IHaveActivityIndicator activityIndicator)
        {
            if (activityIndicator != null)
            {
                activityIndicator.IsActivityIndicatorVisible = true;
            }

            try
            {
                execute(parameter);
            }
            finally
            {
                // Cleared in finally so that a throwing action cannot leave the indicator showing.
                if (activityIndicator != null)
                {
                    activityIndicator.IsActivityIndicatorVisible = false;
                }
            }
        }
    }
}
