/*
 * Inbox message carrying a lead student entity, a relationship with its type, and a requested item
 * definition; Title returns null and MessageType returns the enum's default value.
 */
using BELLENO.Core;
using Unity.Entities;

namespace JALTETOR
{
    public class RelationshipItemRequestMessage : MessageInbox
    {
        public override string Title
        {
            get { return null; }
        }

        public override EInboxMessageType MessageType
        {
            get
            {
                EInboxMessageType result = default(EInboxMessageType);
                return result;
            }
        }

        public Entity LeadStudent;

        public Relationship Relationship;

        public ERelationType RelationshipType;

        public GameItemDefinition ItemDefinition;
    }
}
