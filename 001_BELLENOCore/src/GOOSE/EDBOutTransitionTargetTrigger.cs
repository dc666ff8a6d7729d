using System;
using Unity.Entities;

namespace BELLENO.Core.GOOSE
{
    /// <summary>
    /// A transition raised by a target entity, kept on the graph entity until the graph handles it.
    /// </summary>
    [Serializable]
    public struct EDBOutTransitionTargetTrigger : IBufferElementData
    {
        public TransitionBlittable Transition;
        public Entity Target;
    }
}
