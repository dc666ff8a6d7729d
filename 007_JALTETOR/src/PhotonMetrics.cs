using System.Collections.Generic;
using System.Diagnostics;

namespace JALTETOR
{
    /// <summary>
    /// Named timing events around the steps of loading a level: EventStart opens an event,
    /// EventEnd closes it and keeps how long it took.
    /// </summary>
    public static class PhotonMetrics
    {
        /// <summary>
        /// Turns on the timing of the fine-grained events (one per item or plot).
        /// </summary>
        public static bool EnablePhotonMetrics;

        private static readonly Dictionary<string, Stopwatch> _openEvents = new Dictionary<string, Stopwatch>();

        /// <summary>
        /// Elapsed milliseconds of every closed event, by name; a repeated event keeps its last time.
        /// </summary>
        public static Dictionary<string, double> EventDurations { get; } = new Dictionary<string, double>();

        public static void EventStart(string eventName)
        {
            _openEvents[eventName] = Stopwatch.StartNew();
        }

        /// <summary>
        /// Closes the event; an event that was never started is ignored.
        /// </summary>
        public static void EventEnd(string eventName)
        {
            if (_openEvents.TryGetValue(eventName, out Stopwatch stopwatch))
            {
                stopwatch.Stop();
                EventDurations[eventName] = stopwatch.Elapsed.TotalMilliseconds;
                _openEvents.Remove(eventName);
            }
        }
    }
}
