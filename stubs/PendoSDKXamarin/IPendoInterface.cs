// Stand-in for PendoSDKXamarin's IPendoInterface: the analytics session the app opens, tracks into and ends.
using System.Collections.Generic;

namespace PendoSDKXamarin
{
    public interface IPendoInterface
    {
        void Setup(string appKey);

        void StartSession(string visitorId, string accountId, Dictionary<string, object> visitorData,
            Dictionary<string, object> accountData);

        void EndSession();

        void Track(string eventName, Dictionary<string, object> properties);
    }
}
