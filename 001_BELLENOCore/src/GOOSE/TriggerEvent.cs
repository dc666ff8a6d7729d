using System;
using Unity.Entities;

namespace BELLENO.Core.GOOSE
{
    /// <summary>
    /// An event sent to a graph, with the hash of the action that was active when it was raised.
    /// </summary>
    [Serializable]
    public struct TriggerEvent
    {
        public int EventHash;
        public int ActionHash;
        public bool HighPriority;
    }
}
