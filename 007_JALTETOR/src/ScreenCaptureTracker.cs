using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// Tracks when the screen's effects may run; a menu can suspend them for a while, e.g. while
    /// it opens over a captured screen.
    /// </summary>
    public class ScreenCaptureTracker
    {
        /// <summary>
        /// The time (Time.unscaledTime) until which effects stay suspended.
        /// </summary>
        public float SuspendedUntil { get; private set; }

        public void SuspendEffectsForTime(float seconds)
        {
            SuspendedUntil = Mathf.Max(SuspendedUntil, Time.unscaledTime + seconds);
        }
    }
}
