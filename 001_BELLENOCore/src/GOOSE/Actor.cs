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

        private int _byName = -1;

        /// <summary>
        /// The actor's name key, -1 while it has none; a named actor is found through
        /// Global.AI.ActorByName.
        /// </summary>
        public int ByName
        {
            get => _byName;
            set
            {
                BELLENO.Global.AI.Rename(this, _byName, value);
                _byName = value;
            }
        }

        /// <summary>
        /// The group the actor counts as its main one: the first it joined.
        /// </summary>
        public System.WeakReference<Group> MainParticipant;

        /// <summary>
        /// The ownership category the actor's tags are added under.
        /// </summary>
        public int defaultOwnershipCategory;

        public TagTree Tree { get; } = new TagTree();

        /// <summary>
        /// The tags an actor carries, each held by a source.
        /// </summary>
        public class TagTree
        {
            public TagSet Tags { get; } = new TagSet();
        }

        public class TagSet
        {
            private readonly System.Collections.Generic.List<(string Identifier, object Source, int Category, float Duration)> _tags =
                new System.Collections.Generic.List<(string, object, int, float)>();

            /// <summary>
            /// A duration of -1 keeps the tag until it is removed.
            /// </summary>
            public void Add(string identifier, object source, int category, float duration)
            {
                _tags.Add((identifier, source, category, duration));
            }

            public bool Remove(string identifier, object source)
            {
                return _tags.RemoveAll(tag => tag.Identifier == identifier && tag.Source == source) > 0;
            }

            public bool Has(string identifier) => _tags.Exists(tag => tag.Identifier == identifier);
        }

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
