namespace velnovio.MobileShared.Interfaces
{
    using Enums;

    /// <summary>
    /// Provides functions for displaying snackbar
    /// </summary>
    public interface ISnackbar
    {
        /// <summary>
        /// Shows a Snackbar with predefined cofiguration.
        /// </summary>
        /// <param name="content">Snackbar content</param>
        void Show(string content);

        /// <summary>
        /// Shows a Snackbar with predefined parameters
        /// </summary>
        /// <param name="content">Snackbar content</param>
        /// <param name="duration">Snackbar duration</param>
        void Show(string content, SnackbarDurationEnum duration);

        /// <summary>
        /// Shows a Snackbar with predefined parameters
        /// </summary>
        /// <param name="content">Snackbar content</param>
        /// <param name="duration">Snackbar duration in seconds</param>
        void ShowWithCustomDuration(string content, int duration);

        /// <summary>
        /// Hides the Snackbar
        /// </summary>
        void Hide();
    }
}
