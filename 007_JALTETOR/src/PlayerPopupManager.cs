using System.Collections.Generic;

namespace JALTETOR
{
    /// <summary>
    /// Pop-up messages waiting to be shown to the player, in the order they are to be shown.
    /// </summary>
    public static class PlayerPopupManager
    {
        private static readonly List<MessagePopup> _pending = new List<MessagePopup>();

        public static IReadOnlyList<MessagePopup> Pending => _pending;

        public static void Send(MessagePopup message)
        {
            _pending.Add(message);
        }

        /// <summary>
        /// A scripted pop-up goes ahead of the ones already waiting.
        /// </summary>
        public static void SendScripted(MessagePopup message)
        {
            _pending.Insert(0, message);
        }
    }
}
