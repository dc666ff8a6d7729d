using System;

namespace BELLENO.Core.GOOSE
{
    /// <summary>
    /// The actor a graph or a selector runs on, by how it is found.
    /// </summary>
    [Serializable]
    public class ActorReference
    {
        public TargetType Target;

        public bool IsSameAs(ActorReference other) => other != null && other.Target == Target;
    }
}
