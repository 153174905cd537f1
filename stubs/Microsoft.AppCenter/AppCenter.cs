// Stand-in for Microsoft.AppCenter's AppCenter: remembers the services and user id it is given (no network).
using System;
using System.Collections.Generic;

namespace Microsoft.AppCenter
{
    public static class AppCenter
    {
        private static readonly List<Type> StartedServices = new List<Type>();

        public static string UserId { get; private set; }

        /// <summary>
        /// The services started so far (Analytics, Crashes).
        /// </summary>
        public static IReadOnlyList<Type> Services
        {
            get
            {
                lock (StartedServices)
                {
                    return StartedServices.ToArray();
                }
            }
        }

        public static void Start(string appSecret, params Type[] services)
        {
            lock (StartedServices)
            {
                foreach (Type service in services)
                {
                    if (!StartedServices.Contains(service))
                    {
                        StartedServices.Add(service);
                    }
                }
            }
        }

        public static void SetUserId(string userId)
        {
            UserId = userId;
        }
    }
}
