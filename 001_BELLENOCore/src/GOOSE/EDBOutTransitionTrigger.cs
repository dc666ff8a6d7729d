using System;
using Unity.Entities;

namespace BELLENO.Core.GOOSE
{
    /// <summary>
    /// A transition raised by the graph (controller), kept on the graph entity until the graph handles it.
    /// </summary>
    [Serializable]
    public struct EDBOutTransitionTrigger : IBufferElementData
    {
        public TransitionBlittable Transition;
    }
}
