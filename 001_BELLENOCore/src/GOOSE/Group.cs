using System;
using System.Linq;
using System.Collections.Generic;
using UnityEngine;

namespace BELLENO.Core.GOOSE
{
    public abstract class Group : Node
    {
        /// <summary>
        /// Each group gets its own definition here, so its participant list is never shared.
        /// </summary>
        public readonly GroupDefinition GroupDefinition = new GroupDefinition();

        public bool IsRecruiting = false;

        /// <summary>
        /// The entity that owns the group: its parent's, or its own without a parent.
        /// </summary>
        public EntityBlittable Owner
        {
            get
            {
                var owner = Parent != null ? Parent.Entity : Entity;
                return new EntityBlittable { StaticValue = owner, IsNotNull = owner != Unity.Entities.Entity.Null };
            }
        }

        /// <summary>
        /// Puts the group in the world, with no parent; its entity is made if it has none yet.
        /// </summary>
        public void AddToWorld(ref ECGraph graph)
        {
            Parent = null;
            if (!EntityAlive)
                CreateEntity();
        }

        /// <summary>
        /// Puts the group under the given parent; its entity is made if it has none yet.
        /// </summary>
        public void AddToParent(ref ECGraph graph, Node parent)
        {
            Parent = parent;
            if (!EntityAlive)
                CreateEntity();
        }

        /// <summary>
        /// Adds to results the group's descendants that match, and returns them (found is the same list).
        /// </summary>
        public List<Node> GetAllNodesOfCategory(ECGraph graph, Predicate<Node> match, out List<Node> found, List<Node> results)
        {
            found = results ?? new List<Node>();
            var all = new BELLENO.Core.Utils.BELLENOList<Node>();
            RecursiveListChildren(all);
            foreach (Node node in all)
                if (match(node))
                    found.Add(node);
            return found;
        }

        public int NumberOfParticipants => GroupDefinition.Participants.Count;

        /// <summary>
        /// Full once the participant count reaches Capacity; a Capacity of zero or less means the
        /// group is never open.
        /// </summary>
        public virtual bool HasCapacity => NumberOfParticipants < GroupDefinition.MaxParticipants;

        public override void CreateEntity()
        {
            base.CreateEntity();
        }

        public override void Destroy()
        {
            // Already destroyed participants are skipped so OnDestroy is not raised twice; the
            // list is cleared only after every participant has been told.
            foreach (var participant in GroupDefinition.Participants)
            {
                if (participant.IsDestroyed) continue;
                participant.OnDestroy(this);
            }
            GroupDefinition.Participants.Clear();

            base.Destroy();
        }

        public bool IsValid(Actor actor)
        {
            return CanAddActor(actor);
        }

        public virtual bool CanAddActor(Actor actor)
        {
            // The only rule here is that no actor is added twice, and capacity is not checked.
            return !GroupDefinition.Participants.Contains(actor);
        }

        public override void OnDirty()
        {
            base.OnDirty();
        }

        public virtual bool AddParticipant(Actor actor, bool useGroupGraph = true)
        {
            if (CanAddActor(actor) == false)
                return false;

            // The actor is told it joined before it is put in the list, so during that callback
            // the group does not yet count it.
            actor.Sub_OnJoinedGroup(this, useGroupGraph);
            GroupDefinition.Participants.Add(actor);
            return true;
        }

        public virtual bool RemoveParticipant(Actor actor)
        {
            // Removing an actor that is not a participant returns false and changes nothing.
            return
                GroupDefinition.Participants.Contains(actor) &&
                GroupDefinition.Participants.Remove(actor);
        }
    }
}
