using System;
using Unity.Entities;

namespace BELLENO.Core.GOOSE
{
    /// <summary>
    /// A transition received from a node of the graph, kept on the graph entity until the graph handles it.
    /// </summary>
    [Serializable]
    public struct EDBInTransitionNodeTrigger : IBufferElementData
    {
        public TransitionBlittable Transition;
        public ECNode Node;
    }
}
