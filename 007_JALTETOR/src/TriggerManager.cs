using System;

namespace JALTETOR
{
    /// <summary>
    /// Raises named triggers (e.g. "OnTimelineStart") to whoever listens for them.
    /// </summary>
    public class TriggerManager
    {
        public static TriggerManager Instance { get; } = new TriggerManager();

        public readonly NamedTriggers galmevo = new NamedTriggers();

        public class NamedTriggers
        {
            /// <summary> Raised with the trigger's name and argument each time one is invoked. </summary>
            public event Action<string, object> Triggered;

            public void InvokeEvent(string name, object argument)
            {
                Triggered?.Invoke(name, argument);
            }
        }
    }
}
