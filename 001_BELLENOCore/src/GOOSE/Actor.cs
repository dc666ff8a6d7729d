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

        /// <summary>
        /// Called when the actor joins a group, before the group counts it; useGroupGraph tells
        /// whether it runs the group's participant graph.
        /// </summary>
        public virtual void Sub_OnJoinedGroup(Group group, bool useGroupGraph)
        {
        }

        /// <summary>
        /// Called when a group the actor is in is destroyed.
        /// </summary>
        public virtual void OnDestroy(Group group)
        {
        }
    }
}
