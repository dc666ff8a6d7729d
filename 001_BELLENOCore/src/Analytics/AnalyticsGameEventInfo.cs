namespace BELLENO.Core.Analytics
{
    using System;

    /// <summary>
    /// All the info for an event.
    /// </summary>
    [Serializable]
    public struct AnalyticsGameEventInfo
    {
        /// <summary> The external name of the event </summary>
        public string Name;

        /// <summary> The identifying id of the event</summary>
        public int EventID;

        /// <summary>Version of the event</summary>
        public int EventRevision;

        /// <summary> Whether the event is allowed to be sent</summary>
        public bool Enabled;
    }
}
