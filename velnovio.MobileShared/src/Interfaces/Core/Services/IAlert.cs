namespace velnovio.MobileShared.Interfaces.Core.Services
{
    using System.Threading.Tasks;
    using velnovio.MobileShared.Constants;

    /// <summary>
    /// Service generating alert message to user
    /// </summary>
    public interface IAlert
    {
        /// <summary>
        /// Displays message box with two buttons - ok and cancel and returns whether user confirmed Ok.
        /// </summary>
        /// <param name="header">Message box header</param>
        /// <param name="content">Message box content</param>
        /// <param name="beep">Play error beep</param>
        /// <param name="confirmIsDestructive">The confirmation removes or ends something</param>
        Task<bool> ContinueCancel(string header, string content, bool beep = true, bool confirmIsDestructive = false);

        /// <summary>
        /// Displays message box with two buttons - ok and cancel and returns whether user confirmed Ok.
        /// </summary>
        /// <param name="header">Message box header</param>
        /// <param name="content">Message box content</param>
        /// <param name="beep">Play error beep</param>
        /// <param name="textYes">Text of the OK butotn</param>
        /// <param name="textNo">Text of the Cancel button</param>
        Task<bool> YesNo(string header, string content, bool beep = true, string textYes = default, string textNo = default);

        /// <summary>
        /// Displays message with with ok button only.        
        /// </summary>
        /// <param name="content">Message box content</param>
        /// <param name="beep">Play error beep</param>
        /// <param name="subscribeToRelayoutWhenKeyboardAppears">Keep the page laid out for the keyboard while the message shows</param>
        /// <param name="isSnackbar">Show the message as a snackbar instead of a message box</param>
        /// <returns>Task</returns>
        Task WarningOk(string content, bool beep = true, bool subscribeToRelayoutWhenKeyboardAppears = false, bool isSnackbar = false);

        /// <summary>
        /// Displays an alert with numeric input. Returns the entered value if the 'OK' button is pressed.
        /// </summary>
        /// <param name="title">The title of the alert</param>
        /// <param name="message">The message of the alert</param>
        /// <param name="hint">Hint for the input field</param>
        /// <param name="positiveButtonText">Text for the positive button</param>
        /// <param name="value">Default value for the input field</param>
        /// <param name="maxValue">Maximum allowed value for the input</param>
        /// <param name="validationMessage">Message shown in the message box when the entered value is not valid. {0} is the current value, {1} is max value.</param>
        /// <param name="beep">Play error beep</param>
        /// <returns></returns>
        Task<int?> DialogWithNumberInputPositive(string title, string message, string hint, string positiveButtonText, int? value = null, int? maxValue = null, string validationMessage = null, bool beep = true);
    }
}
