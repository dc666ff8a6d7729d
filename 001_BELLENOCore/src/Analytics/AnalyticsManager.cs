using System;
using System.Collections.Generic;

namespace BELLENO.Core.Analytics
{
    /// <summary>
    /// The analytics session of the app. There is no analytics service: registered events are kept
    /// in the order they came, and nothing is uploaded.
    /// </summary>
    public class AnalyticsManager
    {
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
