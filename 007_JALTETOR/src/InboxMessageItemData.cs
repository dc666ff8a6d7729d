using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// One row of the inbox list: the message, its header and icon, and whether it was seen.
    /// </summary>
    public class InboxMessageItemData
    {
        public MessageInbox Message;

        public string Header;

        public Sprite IconSprite;

        public bool IsSeen;

        public InboxMessageItemData(MessageInbox message)
        {
            Message = message;
        }
    }
}
