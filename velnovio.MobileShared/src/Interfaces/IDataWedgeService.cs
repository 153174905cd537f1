namespace velnovio.MobileShared.Interfaces
{
    using System;

    /// <summary>
    /// Service encapsulating DataWedge Scanner
    /// </summary>
    public interface IDataWedgeService
    {
        /// <summary>
        /// Triggered upon successful scan
        /// </summary>
        event EventHandler<string> ScanDataReceived;

        /// <summary>
        /// Configures profile according to activity name
        /// </summary>
        /// <param name="activityName">Activity name</param>
        void ConfigureDataWedgeByIntent(string activityName);

        /// <summary>
        /// Starts listening for scanning events
        /// </summary>
        void StartListening();

        /// <summary>
        /// Stops listening for scanning events
        /// </summary>
        void StopListening();
    }
}
