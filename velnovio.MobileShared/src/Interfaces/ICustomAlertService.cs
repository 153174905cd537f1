namespace velnovio.MobileShared.Interfaces
{
    using System.Threading.Tasks;

    /// <summary>
    /// Service that extends IAlert with custom dialogs.
    /// </summary>
    public interface ICustomAlertService
    {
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
        /// <returns></returns>
        Task<int?> DialogWithNumberInputPositive(string title, string message, string hint, string positiveButtonText, int? value = null, int? maxValue = null, string validationMessage = null);
    }
}
