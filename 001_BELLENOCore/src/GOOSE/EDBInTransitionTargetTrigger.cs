using System;
using Unity.Entities;

namespace BELLENO.Core.GOOSE
{
    /// <summary>
    /// A transition received from a target entity, kept on the graph entity until the graph handles it.
    /// </summary>
    [Serializable]
    public struct EDBInTransitionTargetTrigger : IBufferElementData
    {
        public TransitionBlittable Transition;
        public Entity Target;
    }
}
