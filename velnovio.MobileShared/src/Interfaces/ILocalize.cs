namespace velnovio.MobileShared.Interfaces
{
    using System.Globalization;

    /// <summary>
    /// Abstraction of the native localization
    /// </summary>
    public interface ILocalize
    {
        /// <summary>
        /// Reads the machine device's current culture info from the native components
        /// </summary>
        CultureInfo GetCurrentCultureInfo();

        /// <summary>
        /// Sets the current culture for the device
        /// </summary>
        void SetLocale();
    }
}
