/*
 * Declares the analytics surface. Only initialization is awaitable, and events, errors, timings
 * and views go through void calls. Errors can be sent as a message or as an exception with isFatal
 * defaulting to false.
 */
using System;
using System.Threading.Tasks;

namespace velnovio.MobileShared.Services.Analytics.Interfaces
{
    public interface IAnalyticsService
    {
        #region Public Methods and Operators
        Task InitializeAnalyticsAsync();

        void SendEvent(string category, string action, string label = null);

        void SendError(string errorMessage);

        void SendError(Exception exception, bool isFatal = false);

        void SendTiming(TimeSpan time, string label);

        void SendTiming(TimeSpan time, string category, string label);

        void SendView();
        #endregion 
    }
}
