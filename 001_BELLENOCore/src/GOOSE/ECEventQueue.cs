using System.Collections.Generic;
using Unity.Entities;

namespace BELLENO.Core.GOOSE
{
    /// <summary>
    /// The events of a graph: triggered and waiting (TriggerQueue), started (StartedQueue), and the
    /// transition masks queued for the next update (Events; high priority in the upper 32 bits).
    /// </summary>
    public class ECEventQueue : IComponentData
    {
        public List<StartEvent> StartedQueue = new List<StartEvent>();
        public Queue<TriggerEvent> TriggerQueue = new Queue<TriggerEvent>();
        public List<long> Events = new List<long>();
    }
}
