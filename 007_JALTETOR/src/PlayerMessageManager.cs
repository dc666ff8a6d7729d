using System.Collections.Generic;

namespace JALTETOR
{
    /// <summary>
    /// The player's inbox: inbox messages sent during play, oldest first.
    /// </summary>
    public static class PlayerMessageManager
    {
        private static readonly List<MessageInbox> _messages = new List<MessageInbox>();

        public static IReadOnlyList<MessageInbox> Messages => _messages;

        /// <summary>
        /// Adds the message to the inbox; a message already there is not added twice.
        /// </summary>
        public static void Send(MessageInbox message)
        {
            if (!_messages.Contains(message))
            {
                _messages.Add(message);
            }
        }
    }
}
