/*
 * Platform abstraction for app-level actions: reporting the version, the device name and,
 * asynchronously, the device id, and closing the app. GetUpdatesDirectory gives a directory for
 * update files, and ApplyUpdate takes an update file's path and returns a bool.
 */
namespace velnovio.MobileShared.Interfaces
{
    using System.Threading.Tasks;

    /// <summary>
    /// Abstraction for the application instance
    /// </summary>
    public interface IApplication
    {
        bool ApplyUpdate(string pathToFile);

        string GetApplicationVersion();

        string GetUpdatesDirectory();

        /// <summary>
        /// Closes the Xamarin application
        /// </summary>
        void CloseApplication();

        /// <summary>
        /// Gets the device identifier
        /// </summary>
        Task<string> GetDeviceId();

        /// <summary>
        /// Gets the name of the device
        /// </summary>
        string GetDeviceName();
    }
}
