using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// Queue of messages shown in the inbox menu.
    /// </summary>
    public class MessageQueueInbox : MonoBehaviour
    {
        private readonly System.Collections.Generic.HashSet<MessageInbox> _readMessages = new System.Collections.Generic.HashSet<MessageInbox>();

        public InboxMessageUI OpenedMessageUI { get; private set; }

        /// <summary>
        /// The inbox's lists of messages, which the inbox menu shows.
        /// </summary>
        public Inbox InboxData { get; } = new Inbox();

        /// <summary>
        /// The message panel open now, or null.
        /// </summary>
        public IInboxMessageUI GetShowedMessageUI()
        {
            return OpenedMessageUI;
        }

        public void MarkMessageAsRead(MessageInbox message)
        {
            _readMessages.Add(message);
            message.MarkAsSeen();
        }

        public void OpenMessage(InboxMessageUI messageUI)
        {
            OpenedMessageUI = messageUI;
        }
    }
}
