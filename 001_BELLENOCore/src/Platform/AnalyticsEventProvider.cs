using System.Collections.Generic;

namespace BELLENO.Platform
{
    /// <summary>
    /// Collects the analytics events posted to the platform.
    /// </summary>
    public class AnalyticsEventProvider
    {
        public readonly List<object> PostedEvents = new List<object>();

        public void PostEvent(object eventData)
        {
            PostedEvents.Add(eventData);
        }
    }
}
