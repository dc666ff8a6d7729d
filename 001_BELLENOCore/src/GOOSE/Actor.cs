using UnityEngine;

namespace BELLENO.Core.GOOSE
{
    public abstract class Actor : Node
    {
        /// <summary>
        /// Actors always count as physical nodes, so any subclass inherits this without overriding
        /// it.
        /// </summary>
        public override bool IsPhysical => true;
    }
}
