using System;
using System.Collections.Generic;

namespace BELLENO.Core.Analytics
{
    /// <summary>
    /// The analytics session of the app: registered events are kept in the order they came, and
    /// nothing is uploaded.
    /// </summary>
    public class AnalyticsManager
    {
        /// <summary>
        /// A user of the analytics: whether they opted in to it, and the upload of what was kept for them.
        /// </summary>
        public class User
        {
            public bool OptedIn { get; set; }

            /// <summary>
            /// Nothing is kept for upload, so the upload is never needed: onDone hears success at once.
            /// </summary>
            public void UploadIfNecessary(Action<bool> onDone)
            {
                onDone?.Invoke(true);
            }
        }

        public class UserList
        {
            public User SystemUser { get; } = new User();
        }

        private readonly List<string> _registeredEvents = new List<string>();

        public event Action OnUserChanged;

        public string SessionId { get; private set; } = Guid.NewGuid().ToString("N");

        /// <summary>
        /// The connectivity state's name, as the app reports it.
        /// </summary>
        public string Connectivity { get; set; }

        public bool IsOffline => Connectivity == ConnectivityState.Offline.ToString();

        public bool SessionStarted { get; private set; } = true;

        public IReadOnlyList<string> RegisteredEvents => _registeredEvents;

        public UserList Users { get; } = new UserList();

        public bool Terminated { get; private set; }

        /// <summary>
        /// The system user agrees to have their player ID logged.
        /// </summary>
        public void OptIn_LogPlayerID()
        {
            Users.SystemUser.OptedIn = true;
        }

        public void Terminate()
        {
            SessionStarted = false;
            Terminated = true;
        }

        public void RegisterEvent(string eventName)
        {
            _registeredEvents.Add(eventName);
        }

        public void BootLaunched()
        {
            RegisterEvent("boot_launched");
        }

        public void StopSession()
        {
            SessionStarted = false;
        }
    }
}
