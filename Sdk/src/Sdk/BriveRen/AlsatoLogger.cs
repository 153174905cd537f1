using System;
using Xamarin.Forms.Internals;

namespace Sdk.BriveRen
{
    /// <summary>
    /// The SDK's log, written through the Forms log under the "Alsato" tag.
    /// </summary>
    internal static class AlsatoLogger
    {
        internal static void Info(string message)
        {
            Log.Warning("Alsato", "Info: " + message);
        }

        internal static void Warn(string message, Exception e)
        {
            Log.Warning("Alsato", "Warn: " + message + " " + e);
        }

        internal static void Error(string message)
        {
            Log.Warning("Alsato", "Error: " + message);
        }
    }
}
