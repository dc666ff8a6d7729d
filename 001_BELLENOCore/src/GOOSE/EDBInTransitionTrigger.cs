using System;
using Unity.Entities;

namespace BELLENO.Core.GOOSE
{
    /// <summary>
    /// A transition received from the graph (controller), kept on the graph entity until the graph handles it.
    /// </summary>
    [Serializable]
    public struct EDBInTransitionTrigger : IBufferElementData
    {
        public TransitionBlittable Transition;
    }
}
