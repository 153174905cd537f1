// Stand-in for PendoSDKXamarin's Android implementation of IPendoInterface: it keeps the sessions and
// events it is given (no network), and on every page shown runs the SDK's page traversal and notes the screen.
using System.Collections.Generic;
using System.Linq;
using Sdk.BriveRen;
using Xamarin.Forms;

namespace PendoSDKXamarin
{
    public class PendoInterface : IPendoInterface
    {
        private static readonly object Gate = new object();
        private static readonly List<PendoSession> AllSessions = new List<PendoSession>();
        private static readonly List<PendoEvent> AllEvents = new List<PendoEvent>();
        private static readonly List<string> AllScreens = new List<string>();
        private readonly AlsatoXamarinInternal _xamarin = new AlsatoXamarinInternal();
        private Application _application;

        /// <summary>The sessions started, oldest first; the last one is open until EndSession.</summary>
        public static IReadOnlyList<PendoSession> Sessions
        {
            get
            {
                lock (Gate)
                {
                    return AllSessions.ToList();
                }
            }
        }

        /// <summary>The events tracked, oldest first, with the visitor of the open session (null when none is open).</summary>
        public static IReadOnlyList<PendoEvent> Events
        {
            get
            {
                lock (Gate)
                {
                    return AllEvents.ToList();
                }
            }
        }

        /// <summary>The screen ids of the pages shown since Setup, oldest first.</summary>
        public static IReadOnlyList<string> Screens
        {
            get
            {
                lock (Gate)
                {
                    return AllScreens.ToList();
                }
            }
        }

        private static PendoSession OpenSession => AllSessions.LastOrDefault(s => !s.Ended);

        /// <summary>Follows the pages the current application shows.</summary>
        public void Setup(string appKey)
        {
            // appKey is not read here, while the Pendo SDK uses it to identify the app; unhooking
            // the earlier application first leaves a single PageAppearing handler after repeated
            // Setup calls.
            if (_application != null)
            {
                _application.PageAppearing -= OnPageAppearing;
            }
            _application = Application.Current;
            if (_application != null)
            {
                _application.PageAppearing += OnPageAppearing;
            }
        }

        /// <summary>
        /// accountData is dropped and only visitorData is kept in the session, while the Pendo SDK
        /// sends account data with the session.
        /// </summary>
        public void StartSession(string visitorId, string accountId, Dictionary<string, object> visitorData,
            Dictionary<string, object> accountData)
        {
            lock (Gate)
            {
                OpenSession?.End();
                AllSessions.Add(new PendoSession(visitorId, accountId, visitorData));
            }
        }

        public void EndSession()
        {
            lock (Gate)
            {
                OpenSession?.End();
            }
        }

        public void Track(string eventName, Dictionary<string, object> properties)
        {
            lock (Gate)
            {
                AllEvents.Add(new PendoEvent(OpenSession?.VisitorId, eventName, properties));
            }
        }

        private void OnPageAppearing(object sender, Page page)
        {
            _xamarin.PageChanged();
            var screen = _xamarin.XamarinGetScreenId();
            lock (Gate)
            {
                if (screen.Length > 0 && AllScreens.LastOrDefault() != screen)
                {
                    AllScreens.Add(screen);
                }
            }
        }
    }

    public sealed class PendoSession
    {
        internal PendoSession(string visitorId, string accountId, Dictionary<string, object> visitorData)
        {
            VisitorId = visitorId;
            AccountId = accountId;
            VisitorData = visitorData == null ? null : new Dictionary<string, object>(visitorData);
        }

        public string VisitorId { get; }

        public string AccountId { get; }

        public IReadOnlyDictionary<string, object> VisitorData { get; }

        public bool Ended { get; private set; }

        internal void End() => Ended = true;
    }

    public sealed class PendoEvent
    {
        internal PendoEvent(string visitorId, string name, Dictionary<string, object> properties)
        {
            VisitorId = visitorId;
            Name = name;
            Properties = properties == null ? null : new Dictionary<string, object>(properties);
        }

        public string VisitorId { get; }

        public string Name { get; }

        public IReadOnlyDictionary<string, object> Properties { get; }
    }
}
