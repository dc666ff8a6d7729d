namespace BELLENO.Core.GOOSE
{
    /// <summary>
    /// An event queued on a graph, which the task acting on it starts.
    /// </summary>
    public sealed class PendingEvent
    {
        public readonly ECEventQueue Queue;
        public readonly TriggerEvent Event;

        public PendingEvent(ECEventQueue queue, TriggerEvent triggerEvent)
        {
            Queue = queue;
            Event = triggerEvent;
        }

        /// <summary>
        /// Takes the event off the queue (if it is still next) and records it as started.
        /// </summary>
        public void Start()
        {
            if (Queue.TriggerQueue.Count > 0 && Queue.TriggerQueue.Peek().Equals(Event))
                Queue.TriggerQueue.Dequeue();
            Queue.StartedQueue.Add(new StartEvent { EventHash = Event.EventHash });
        }
    }
}
