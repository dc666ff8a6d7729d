using System;
using BELLENO.Core.UI.ScrollView;
using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// One row of the inbox list: the message, its header and icon, and whether it was seen.
    /// Rows sort by the message's priority, higher first.
    /// </summary>
    public class InboxMessageItemData : ScrollViewItem.IData, IComparable<InboxMessageItemData>
    {
        public MessageInbox Message;

        public string Header;

        public Sprite IconSprite;

        public bool IsSeen;

        /// <summary>
        /// The list row showing this data, once a row has been bound to it.
        /// </summary>
        public ScrollViewItem Item;

        public string Body => Message != null ? Message.Body : null;

        public InboxMessageItemData(MessageInbox message)
        {
            Message = message;
            if (message != null)
            {
                Header = message.Header;
                IconSprite = message.MessageTypeIconLarge;
                IsSeen = message.HasBeenRead;
            }
        }

        public int CompareTo(InboxMessageItemData other)
        {
            if (other == null)
                return -1;
            int priority = Message != null ? Message.Priority : 0;
            int otherPriority = other.Message != null ? other.Message.Priority : 0;
            return otherPriority.CompareTo(priority);
        }
    }
}
