/*
 * An inbox message tied to one goal definition and to the set of character entities it covers.
 */
using System.Collections.Generic;
using Unity.Entities;

namespace JALTETOR
{
    public class PersonalGoalWantsMessage : MessageInbox
    {
        public PersonalGoalDefinition Goal;
        /// <summary>
        /// Because this is a HashSet, adding the same character twice keeps only one entry.
        /// </summary>
        public HashSet<Entity> Characters;

        public override string Title
        {
            get
            {
                return default;
            }
        }

        public override EInboxMessageType MessageType
        {
            get
            {
                return default;
            }
        }

        public override bool RelatesTo(Entity entity)
        {
            return default;
        }
    }
}
